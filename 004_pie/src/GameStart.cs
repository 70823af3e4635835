using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using solnerex.core.abilities;
using solnerex.core.achievements;
using solnerex.core.achievements.status;
using solnerex.core.archetypes;
using solnerex.core.collection;
using solnerex.core.commands;
using solnerex.core.data.async;
using solnerex.core.deck;
using solnerex.core.draft;
using solnerex.core.match;
using solnerex.core.match.data;
using solnerex.core.match.messages;
using solnerex.core.progression;
using solnerex.core.session;
using solnerex.core.switchboard;
using solnerex.core.timers;
using UnityEngine;

/// <summary>
/// The game's start: creates the services the scripts look up, hands each facade its source,
/// connects, and once connected requests the data.
/// </summary>
public class GameStart : MonoBehaviour
{
	public SessionProvider Session;
	public Archetypes Archetypes;
	public Collection Collection;
	public Timers Timers;
	public Scenarios Scenarios;
	public DraftProvider Drafts;
	public WargDecksSource Decks;
	public WargAbilitiesSource Abilities;
	public WargAchievementsSource Achievements;
	public FeatureSwitchboard Features;

	private void Awake()
	{
		string strings = Path.Combine(Application.streamingAssetsPath, "strings.json");
		if (File.Exists(strings))
			JsonConvert.PopulateObject(File.ReadAllText(strings), L.Strings);

		Session = gameObject.AddComponent<SessionProvider>();
		CommandExecutor executor = gameObject.AddComponent<CommandExecutor>();
		gameObject.AddComponent<MessageCenterBehaviour>();
		gameObject.AddComponent<SOLNEREXDataManager>();
		gameObject.AddComponent<PopupManagerBehaviour>();
		gameObject.AddComponent<KontagentManager>();

		Archetypes = gameObject.AddComponent<Archetypes>();
		Archetypes.SetSource(new WargArchetypesSource(Session, executor, ArchetypesManager.Instance));
		Collection = gameObject.AddComponent<Collection>();
		Collection.SetSource(new WargCollectionSource(Session));
		Timers = gameObject.AddComponent<Timers>();
		Timers.SetSource(new WargTimersSource(Session));
		Scenarios = gameObject.AddComponent<Scenarios>();
		Scenarios.SetSource(new WargScenariosSource(Session, new ScenarioFactory()));
		new ScenarioModel(Scenarios);
		Drafts = gameObject.AddComponent<DraftProvider>();
		Drafts.SetSource(new WargDraftSource(Drafts, Session));
		Decks = new WargDecksSource(Session, new DeckFactory());
		Abilities = new WargAbilitiesSource(Session, new AbilityFactory());
		Achievements = new WargAchievementsSource(gameObject.AddComponent<AchievementStatuses>(), Session, new AchievementFactory());
		Features = gameObject.AddComponent<FeatureSwitchboard>();

		gameObject.AddComponent<GameMessageQueue>();
		gameObject.AddComponent<GameMessageListener>();
		gameObject.AddComponent<EntitiesProvider>();

		Session.AddListener<SessionProvider.Connected>(request);
		Session.Connect();
	}

	/// <summary>
	/// On each connect, asks every source for its data.
	/// </summary>
	private void request()
	{
		foreach (IAsyncData data in new IAsyncData[] { Archetypes, Collection, Timers, Scenarios, Drafts, Decks, Abilities, Achievements, Features })
			data.Request();
	}
}

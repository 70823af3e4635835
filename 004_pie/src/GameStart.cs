/*
 * Bootstraps the client on one GameObject. Awake loads optional strings, adds the manager
 * components and the data facades, and gives each facade its server-backed source. It then listens
 * for Connected before calling Connect. Several models are created with new and not kept;
 * MatchCompletedModel, for one, stays reachable through its session listener. Update watches the
 * nine async sources by version and logs each transition, and request, run on every Connected
 * event, asks those sources and the server for their data.
 */
using System.Collections.Generic;
using System.IO;
using landing.DynamicLandingPage;
using Newtonsoft.Json;
using pie.socialv2;
using pie.socialv2.generators;
using playmat.code.cake.components;
using solnerex.core.abilities;
using solnerex.core.achievements;
using solnerex.core.achievements.status;
using solnerex.core.archetypes;
using solnerex.core.collection;
using solnerex.core.commands;
using solnerex.core.data.async;
using solnerex.core.deck;
using solnerex.core.draft;
using solnerex.core.input;
using solnerex.core.match;
using solnerex.core.match.data;
using solnerex.core.match.messages;
using solnerex.core.progression;
using solnerex.core.rendererManagement;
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

	private IAsyncData[] sources;
	private readonly Dictionary<IAsyncData, ulong?> logged = new Dictionary<IAsyncData, ulong?>();

	private void Awake()
	{
		// The strings file is optional; when present, its JSON is merged into L.Strings before any
		// of the components below are added.
		string stringsPath = Path.Combine(Application.streamingAssetsPath, "strings.json");
		if (File.Exists(stringsPath))
			JsonConvert.PopulateObject(File.ReadAllText(stringsPath), L.Strings);

		// The session comes first because most sources and models below take it.
		Session = gameObject.AddComponent<SessionProvider>();
		CommandExecutor executor = gameObject.AddComponent<CommandExecutor>();
		gameObject.AddComponent<MessageCenterBehaviour>();
		gameObject.AddComponent<SOLNEREXDataManager>();
		gameObject.AddComponent<PopupManagerBehaviour>();
		gameObject.AddComponent<KontagentManager>();
		gameObject.AddComponent<CommandCenter>();
		gameObject.AddComponent<InputManager>();
		gameObject.AddComponent<NewCollectionItems>();
		new PieUserModel(Session);

		Archetypes = gameObject.AddComponent<Archetypes>();
		// Each facade is added as a component and then given its Warg source; Decks, Abilities and
		// Achievements are plain sources rather than components.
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
		new DeckModel(Decks);
		Abilities = new WargAbilitiesSource(Session, new AbilityFactory());
		Achievements = new WargAchievementsSource(gameObject.AddComponent<AchievementStatuses>(), Session, new AchievementFactory());
		Features = gameObject.AddComponent<FeatureSwitchboard>();

		gameObject.AddComponent<GameMessageQueue>();
		gameObject.AddComponent<GameMessageListener>();
		gameObject.AddComponent<EntitiesProvider>();
		gameObject.AddComponent<RendererManager>();
		gameObject.AddComponent<PlaymatProvider>();
		new MatchModel();
		new MatchCompletedModel(Session);

		new SocialGenerator(gameObject.AddComponent<SocialProvider>());
		new LandingPageModel(Session);
		new ShopStateModel(Session);
		new TournamentStateModel(Session);
		new TradeStateModel(Session);
		new PieDynamicConfig(Session);

		// These nine are what Update logs and request asks; a source left out of this array is
		// neither logged nor requested.
		sources = new IAsyncData[] { Archetypes, Collection, Timers, Scenarios, Drafts, Decks, Abilities, Achievements, Features };
		// Listening before Connect lets request run for this first connection as well as for later
		// ones.
		Session.AddListener<SessionProvider.Connected>(request);
		Session.Connect();
	}

	/// <summary>
	/// Logs each source as it loads, changes or is cleared.
	/// </summary>
	private void Update()
	{
		foreach (IAsyncData data in sources)
		{
			IVersionedModel versioned = data as IVersionedModel;
			// Null while uninitialized, 0 when initialized but not versioned, else its Version.
			// Example: Archetypes at first uninitialized (null, and TryGetValue also gives null,
			// so nothing is logged), then initialized at version 3, then at 4, logs "loaded" then
			// "changed".
			ulong? version = data.Initialized ? (versioned == null ? 0 : versioned.Version) : (ulong?)null;
			ulong? before;
			logged.TryGetValue(data, out before);
			if (version != before)
			{
				logged[data] = version;
				// "cleared" means it went back to uninitialized, "loaded" that it was
				// uninitialized before, and "changed" that it has a new version.
				Debug.Log(data.GetType().Name + (version == null ? " cleared" : before == null ? " loaded" : " changed"));
			}
		}
	}

	/// <summary>
	/// On each connect, asks every source and model for its data.
	/// </summary>
	private void request()
	{
		Debug.Log("Session connected to " + SessionProvider.Address);
		foreach (IAsyncData data in sources)
			data.Request();
		// User, landing page, shop, tournament, trade and dynamic config data are asked for by
		// name; the friend roster request is built by SocialServerMessages.
		foreach (string name in new[] { "GetUserInfo", "GetLandingPage", "GetShopState", "GetTournamentState", "GetTradeState", "GetDynamicConfig" })
			Session.WriteSimpleMessage(name);
		Session.Write(SocialServerMessages.GetFriendRoster());
	}
}

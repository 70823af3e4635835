using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using PardonsClient;
using solnerex.core.account;
using solnerex.core.archetypes;
using solnerex.core.commands;
using solnerex.core.data.async;
using solnerex.core.deck;
using solnerex.core.dui;
using solnerex.core.session;
using UnityEngine;
using Xunit;

public class EndGameTests : IDisposable
{
	const string Drake = "00000000-0000-0000-0000-00000000000a", Boosty = "00000000-0000-0000-0000-00000000000b";
	readonly string dir = Path.Combine(Path.GetTempPath(), "endgame-test-" + Guid.NewGuid());
	GameServer server;
	SessionProvider session;
	Receiver receiver;

	class Receiver : MonoBehaviour
	{
		public EzListItemRenderer clicked;
		void OnRowClick(EzListItemRenderer row) { clicked = row; }
	}

	public void Dispose()
	{
		// L.Strings is cleared because these tests write their own strings into it.
		server.Stop();
		L.Strings.Clear();
		Directory.Delete(dir, true);
	}

	static string arch(string id, string name)
	{
		return "{'guid':{'value':'" + id + "'},'attributes':[{'name':'name','value':'" + name + "'}]}";
	}

	/// <summary>
	/// The server holding two archetypes and deck d1 "Red"; a session with the archetypes and decks
	/// loaded and the models the summary reads.
	/// </summary>
	public EndGameTests()
	{
		server = Harness.StartServer(("{'AllArchetypesFound':{'checksum':'c','archetypes':[" + arch(Drake, "Drake") + "," + arch(Boosty, "Boosty")
			+ "]},'GetDeckList':[{'name':'OnlineDecksFound','value':{'decks':[{'deckID':'d1','attributes':{'name':'Red'}}]}}]}").Replace('\'', '"'));
		EngineHost.PersistentDataPath = dir;
		session = Harness.Connect();
		var go = new GameObject("services");
		var archetypes = go.AddComponent<Archetypes>();
		archetypes.SetSource(new WargArchetypesSource(session, go.AddComponent<CommandExecutor>(), ArchetypesManager.Instance));
		IAsyncData decks = new WargDecksSource(session, new DeckFactory());
		((IAsyncData)archetypes).Request();
		decks.Request();
		Harness.Assert(() => archetypes.Initialized && decks.Initialized);
		go.AddComponent<SOLNEREXDataManager>();
		// These instances are not kept; only constructing them matters here.
		new MatchCompletedModel(session);
		new MatchModel().PlayerExhaustedBonusesList["premiumRewardSpinWheel_1"] = false;
		new DeckModel((IDeckSource)decks);
		receiver = new GameObject("receiver").AddComponent<Receiver>();
	}

	static Component withLabels(GameObject go, Type type)
	{
		Component component = go.AddComponent(type);
		// Every public DuiLabel field gets its own child label, named after the field.
		foreach (FieldInfo field in type.GetFields().Where(f => f.FieldType == typeof(DuiLabel)))
		{
			var label = new GameObject(field.Name);
			label.transform.SetParent(go.transform, false);
			field.SetValue(component, label.AddComponent<DuiLabel>());
		}
		return component;
	}

	/// <summary>
	/// The tab as the end-of-game dialog holds it: its labels, and its data source with a row prefab
	/// (labels, a background, clicks to the receiver); then Init with the message pushed as a line.
	/// </summary>
	T tab<T>(string message) where T : DuiTabPanel
	{
		T panel = tab<T>();
		GameCompletedMessage received = null;
		session.AddListener<GameCompletedMessage>(m => received = m);
		server.Push("{\"name\":\"GameCompletedMessage\",\"value\":" + message.Replace('\'', '"') + "}");
		Harness.Assert(() => received != null);
		// Init is looked up by name because each tab type declares its own.
		typeof(T).GetMethod("Init").Invoke(panel, new object[] { received });
		// Two frames give the list time to build its rows.
		EngineHost.RunFrames(2);
		return panel;
	}

	T tab<T>() where T : DuiTabPanel
	{
		var panel = (T)withLabels(new GameObject(typeof(T).Name), typeof(T));
		FieldInfo sourceField = typeof(T).GetField("DataSource");
		var source = withLabels(new GameObject("list"), sourceField.FieldType);
		// The row type is the generic argument of the data source's base class.
		var row = (EzListItemRenderer)withLabels(new GameObject("row"), sourceField.FieldType.BaseType.GetGenericArguments()[0]);
		// Backgrounds is non-public and is set by reflection.
		typeof(ListRowItemRenderer).GetField("Backgrounds", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(row, new[] { row.gameObject.AddComponent<UISprite>() });
		row.receiver = receiver.gameObject;
		row.message = "OnRowClick";
		// The prefab is registered as "row" so the list can create rows from it.
		EngineHost.RegisterResource("row", row.gameObject);
		source.GetType().GetField("ItemRenderer").SetValue(source, row);
		sourceField.SetValue(panel, source);
		return panel;
	}

	static Transform[] rows(DuiTabPanel panel)
	{
		return ((Component)panel.GetType().GetField("DataSource").GetValue(panel)).transform.Cast<Transform>().ToArray();
	}

	static string[] texts(DuiTabPanel panel)
	{
		// Each row joins its label texts with "|", so an empty label leaves an empty segment, as
		// in "||90".
		return rows(panel).Select(row => string.Join("|", row.Cast<Transform>().Select(label => label.GetComponent<DuiLabel>().text))).ToArray();
	}

	[Fact]
	public void ScoreTabListsTheBonusesAndTheTotal()
	{
		L.Strings["playmat.endgame.score.TCHealBonus"] = "Healer";
		// Total: (100 + 200) × 1.5 = 450. Values may arrive as strings or as numbers.
		var panel = tab<EndGameScoreTabPanel>("{'additionalParameters':{'TCHealBonus':'100','TCVictoryBonus':200,'TCDifficultyMultiplier':'1.5'},'rewardList':[]}");

		Assert.Equal("playmat.endofgame.trainerchallengescore.scoreheader 450", panel.TrainerChallengeScoreLabel.text);
		string[] shown = texts(panel);
		// Fifteen rows are shown. A bonus missing from the message shows "-", and a key with no
		// string shows the key itself.
		Assert.Equal(15, shown.Length);
		Assert.Equal(new[] { "playmat.endgame.score.TCEnergeticBonus|-", "Healer|100" }, shown.Take(2));
		Assert.Equal("playmat.endgame.score.TCDifficultyMultiplier|1.5", shown[14]);
	}

	[Fact]
	public void StatsTabShowsBothSidesAndARowClickReachesItsReceiver()
	{
		L.Strings["playmat.endgame.stat.timetaken"] = "Time";
		var panel = tab<EndGameStatsTabPanel>("{'additionalParameters':{'me_playmat.endgame.stat.timetaken':'05:12','opp_playmat.endgame.stat.timetaken':'04:40','opp_playmat.endgame.stat.damagedealt':'90'},'rewardList':[]}");

		Assert.Equal("playmat.endGameDialog.statistics.opponentHeader.label", panel.HeaderOpponentLabel.text);
		// The player's side has no damage entry, so its cell stays empty.
		Assert.Equal(new[] { "Time|05:12|04:40", "playmat.endgame.stat.damagedealt||90" }, texts(panel).Take(2));
		Transform second = rows(panel)[1];
		// The second row, index 1, uses the "listRow3" background.
		Assert.Equal("listRow3", second.GetComponent<UISprite>().spriteName);
		second.gameObject.SendMessage("OnClick");
		Assert.Equal(1, receiver.clicked.Index.Value);
	}

	[Fact]
	public void SummaryTabShowsResultTimeTurnsRewardsAndScore()
	{
		L.Strings["playmat.endgame.wincondition.player.KO"] = "Knocked out";
		L.Strings["playmat.endgame.stat.totalturnstaken"] = "Turns";
		// The row reads "Turns", so a translated label is never translated a second time.
		L.Strings["Turns"] = "translated twice";
		L.Strings["reward.energy"] = "Energy";
		L.Strings["playmat.endGameDialog.summary.deckUpdatedFormat"] = "{0} updated";
		var panel = tab<EndGameSummaryTabPanel>("{'additionalParameters':{'GameResult':'Win','playmat.endgame.stat.gameresult':'KO','playmat.endgame.stat.timetaken':'05:12','Turns':9,"
			+ "'me_playmat.endgame.stat.mvp':'Drake','TCDeckID':'d1','TCHealBonus':'100'},'rewardList':[{'name':'SpinWheelReward','rewardDescription':'reward.energy','rewardAmount':2},"
			+ "{'name':'SpinWheelRewardBonus','selectedIndex':1,'bonusOptions':[{},{'rewardDescription':'Coins','rewardAmount':5}]},{'name':'TCUnlockAdd','rewardType':'Card'}]}");

		// The chosen bonus option (index 1, Coins) comes before the plain reward, and TCUnlockAdd
		// names deck d1 through the format string.
		Assert.Equal(new[] { "playmat.endgame.stat.gameresult|Knocked out", "playmat.endgame.stat.timetaken|05:12", "Turns|9", "playmat.endgame.stat.mvp.description|Drake",
			"playmat.endofgame.rewardsummary.scoreheader|Coins x5, Energy x2, Red updated", "playmat.endofgame.trainerchallengescore.scoreheader|100" }, texts(panel));
	}

	[Fact]
	public void RewardLineSkipsEmptyPartsAndNamesTheChosenBooster()
	{
		L.Strings["tournaments.prizeType.Token"] = "Token";
		var panel = tab<EndGameSummaryTabPanel>("{'additionalParameters':{},'rewardList':[{'name':'Tokens','rewardType':'Token','rewardAmount':3},{'name':'TCCard','rewardType':'Card'},"
			+ "{'name':'RandomBooster','rewardType':'Booster','selectedIndex':0,'bonusOptions':[{'rewardProductID':'" + Boosty + "'}]},{'name':'ArchetypeReward','rewardType':'Archetype','rewardProductID':'" + Drake + "'}]}");

		// The card reward with no amount adds nothing. The booster is named from its chosen
		// option's product, and the archetype reward by its name.
		Assert.Equal("playmat.endofgame.rewardsummary.scoreheader|Token x3, Boosty, Drake", texts(panel).Last());
	}

	/// <summary>
	/// The dialog with its tabs, the player's account and the game's string table; the match's end then
	/// the game's report, as the README's example types them into the server.
	/// </summary>
	[Theory]
	[InlineData("me", "Your opponent took all their prize cards")]
	[InlineData("them", "You took all your prize cards")]
	public void DialogFillsItsTabsWhenTheGameEnds(string loser, string result)
	{
		new PieUserModel(session).AccountID = new AccountID("me");
		// This loads the game's full string table from streaming assets.
		JsonConvert.PopulateObject(File.ReadAllText(Path.Combine(Application.streamingAssetsPath, "strings.json")), L.Strings);
		var dialog = new GameObject("dialog").AddComponent<EndGameDialog>();
		dialog.ScoreTab = tab<EndGameScoreTabPanel>();
		dialog.StatsTab = tab<EndGameStatsTabPanel>();
		dialog.SummaryTab = tab<EndGameSummaryTabPanel>();
		EngineHost.RunFrame();

		// When "me" lost, the result says the opponent took their prizes; otherwise it says the
		// player did.
		server.Push(("{'name':'MatchGameEnded','value':{'gameID':'g','winnerList':['x'],'loserMap':{'" + loser + "':'Prizes'},'gameNumber':1}}").Replace('\'', '"'));
		server.Push("{'name':'GameCompletedMessage','value':{'additionalParameters':{'playmat.endgame.stat.gameresult':'Prizes','me_playmat.endgame.stat.damagedealt':'120'},'rewardList':[]}}".Replace('\'', '"'));
		// Wait until the summary has rows, then let two more frames fill the other tabs.
		Harness.Assert(() => rows(dialog.SummaryTab).Length > 0);
		EngineHost.RunFrames(2);

		Assert.Equal("Energetic bonus|-", texts(dialog.ScoreTab)[0]);
		Assert.Equal("Damage dealt|120|", texts(dialog.StatsTab)[1]);
		Assert.Equal("Result|" + result, texts(dialog.SummaryTab)[0]);
	}
}

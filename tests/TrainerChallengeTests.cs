/*
 * Seeds the harness server with a scenario tree and two archetypes, then checks the
 * trainer-challenge views. The tree has a Gold root whose children are an open Platinum scenario
 * and a closed City Championship one. The archetypes are a card and a booster product. Reward
 * views sit under a SubscriptionProvider row, and show sets the row's data to a PvERewardData
 * composition and runs one frame. Scenario tests connect the session themselves after the request;
 * archetype tests wait until the archetypes are initialized.
 */
using System;
using System.IO;
using System.Reflection;
using pie.code.pie.gameModules.trainerChallenge;
using pie.code.pie.gameModules.trainerChallengev3;
using pie.code.pie.ui;
using solnerex.core.archetypes;
using solnerex.core.commands;
using solnerex.core.data.async;
using solnerex.core.data.composition;
using solnerex.core.errorInfo;
using solnerex.core.products;
using solnerex.core.progression;
using solnerex.core.session;
using UnityEngine;
using Xunit;

public class TrainerChallengeTests
{
	/// <summary>
	/// Five fixed IDs: root, Platinum, City Championship, card and booster.
	/// </summary>
	static readonly string R = id(1), P = id(2), C = id(3), Card = id(4), Booster = id(5);

	static string id(int n)
	{
		// The prefix leaves the last group one digit short, so n must be a single digit from 0 to
		// 9 to form a 36-character GUID string.
		return "00000000-0000-0000-0000-00000000000" + n;
	}

	static string scenario(string id, string league, string children = "")
	{
		// Written with single quotes, which become double quotes once the whole data string is
		// built. IDs and names must therefore contain no quote.
		return "{'scenarioID':{'value':'" + id + "'},'attributes':[{'name':'league','value':'" + league + "'}],'children':[" + children + "]}";
	}

	static string arch(string id, string attribute, string image)
	{
		// The given attribute is set to 1, and the image attribute to the given path.
		return "{'guid':{'value':'" + id + "'},'attributes':[{'name':'" + attribute + "','value':'1'},{'name':'image','value':'" + image + "'}]}";
	}

	// Platinum's scenario is open, City Championship's is not.
	static readonly string Data = ("{'GetProtobufScenarios':[{'name':'AllScenarios','value':{'available':[" + scenario(P, "Platinum") + "],'unavailable':["
		+ scenario(C, "CityChampionship") + "],'roots':[" + scenario(R, "Gold", "{'value':'" + P + "'},{'value':'" + C + "'}") + "]}}],"
		+ "'AllArchetypesFound':{'checksum':'c1','archetypes':[" + arch(Card, "isCard", "card") + ","
		+ arch(Booster, "product", "boosters/booster") + "]}}").Replace('\'', '"');

	GameServer server;
	/// <summary>
	/// Kept so tests can connect the session after the scenarios request has already been made.
	/// </summary>
	SessionProvider session;

	static T Add<T>(string name, GameObject parent) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// The scenario tree, requested before the session connects.
	/// </summary>
	Scenarios scenarios()
	{
		server = Harness.StartServer(Data);
		new GameObject("data").AddComponent<SOLNEREXDataManager>();
		session = new GameObject("session").AddComponent<SessionProvider>();
		var tree = new GameObject("scenarios").AddComponent<Scenarios>();
		tree.SetSource(new WargScenariosSource(session, new ScenarioFactory(), new ErrorLogger()));
		// The model is built on the tree and not kept. The request goes out before any connection,
		// so each test chooses when the session connects.
		new ScenarioModel(tree);
		((IAsyncData)tree).Request();
		return tree;
	}

	void archetypes()
	{
		server = Harness.StartServer(Data);
		var go = new GameObject("archetypes");
		var all = go.AddComponent<Archetypes>();
		// The source gets the session from Harness.Connect, a CommandExecutor on the same object
		// and the shared ArchetypesManager instance.
		all.SetSource(new WargArchetypesSource(Harness.Connect(), go.AddComponent<CommandExecutor>(), ArchetypesManager.Instance));
		((IAsyncData)all).Request();
		Harness.Assert(() => all.Initialized);
	}

	static RewardDefinition reward(string type, string product = null, int amount = 0)
	{
		// A null product leaves RewardProductID null rather than an ID.
		return new RewardDefinition { RewardType = type, RewardProductID = product == null ? null : new ArchetypeID(product), RewardAmount = amount };
	}

	static void show(SubscriptionProvider row, params RewardDefinition[] rewards)
	{
		row.Data = new DataComposition(new PvERewardData(rewards));
		EngineHost.RunFrame();
	}

	[Fact]
	public void LeagueDropDownLocksAndFallsBackToLastOpenPick()
	{
		scenarios();
		var provider = new GameObject("tc").AddComponent<SubscriptionProvider>();
		Harness.Set(provider.gameObject.AddComponent<SetupInitialTCLeagueDisplay>(), "provider", provider);
		var list = Add<FTPPopupList>("league", provider.gameObject);
		Harness.Set(list.gameObject.AddComponent<TCLeagueDropdownDisplay>(), "popupList", list);
		// Three frames without a connection leave the provider without data.
		EngineHost.RunFrames(3);
		Assert.Null(provider.Data);

		session.Connect();
		Harness.Assert(() => list.items.Count == 3);
		var data = provider.Data.GetOne<TCDisplayData>();
		Assert.Equal("<size=34>{goldleague}</size> <size=30>com.sylevia.cake.trainerchallenge.goldleague</size>", list.items[0]);
		Assert.StartsWith("<size=34><img=symbols/locked_small></size> <size=30>com.sylevia.cake.trainerchallenge.cityleague", list.items[2]);
		// The City Championship item carries the lock symbol and is the only blacklisted label.
		// The Gold root is selected at first.
		Assert.Equal(new[] { list.items[2] }, list.BlackListedLabels);
		Assert.Equal(list.items[0], list.selection);

		list.selection = list.items[1];
		Assert.Equal(TCEnums.League.Platinum, data.CurrentLeague);
		// Picking the blacklisted item falls back to the last open pick, and the league stays
		// Platinum.
		list.selection = list.items[2];
		Assert.Equal(list.items[1], list.selection);
		Assert.Equal(TCEnums.League.Platinum, data.CurrentLeague);
	}

	[Fact]
	public void UnavailableOpponentShowsMarkers()
	{
		var tree = scenarios();
		session.Connect();
		Harness.Assert(() => tree.Initialized);
		var provider = new GameObject("opponent").AddComponent<SubscriptionProvider>();
		// The opponent is City Championship, which is listed as unavailable, so the lock marker
		// turns on after one frame. The ScenarioDiff that marks it available turns the marker off.
		provider.Data = new DataComposition(new TrainerChallengeOpponentData(tree.All[new ScenarioID(C)]));
		var marker = new GameObject("lock");
		marker.SetActive(false);
		Harness.Set(Add<SetStatusFromUnavailableTCOpponent>("status", provider.gameObject), "objectsToSet", new[] { marker });

		EngineHost.RunFrame();
		Assert.True(marker.activeSelf);
		server.Push("{\"name\":\"ScenarioDiff\",\"value\":{\"available\":[\"" + C + "\"]}}");
		Harness.Assert(() => !marker.activeSelf);
	}

	[Fact]
	public void AmountShowsCountOrAmount()
	{
		EngineHost.Reset();
		var row = new GameObject("row").AddComponent<SubscriptionProvider>();
		var label = Add<PieFTPTextArea>("amount", row.gameObject);
		label.gameObject.AddComponent<PvERewardAmountAnimLabel>();

		// Three archetype rewards show their count. A single one shows nothing, a token reward
		// shows its amount, and no rewards give an empty text.
		show(row, reward("Archetype"), reward("Archetype"), reward("Archetype"));
		Assert.Equal("3", label.text);
		show(row, reward("Archetype"));
		Assert.Equal("", label.text);
		show(row, reward("Tokens", amount: 50));
		Assert.Equal("50", label.text);
		show(row);
		Assert.Equal("", label.text);
	}

	[Theory]
	[InlineData(0, 0, "chevronDown2", "chevronSelected2_178")]
	[InlineData(2, 1, "chevronUp1", "chevronSelected1_230")]
	[InlineData(4, 9, "chevronDown3", "chevronSelected3_178")]
	public void ChevronSpritesFollowTheMatchIndex(int index, int lastAnimated, string chevron, string fill)
	{
		EngineHost.Reset();
		var controller = new GameObject("chevrons").AddComponent<PvEChevronSpriteController>();
		controller.ChevronSprite = Add<UISprite>("chevron", controller.gameObject);
		controller.FillSprite = Add<UISprite>("fill", controller.gameObject);
		controller.RewardChevron = controller.gameObject.AddComponent<RewardChevron>();
		controller.IndexMatchPanel = controller.gameObject.AddComponent<IndexedMatchPanel>();
		controller.IndexMatchPanel.MatchIndex = index;
		// The last animated index is stored in the account setting before the update. Each row
		// pairs it with a match index and the expected chevron and fill sprite names.
		CakeAccountSettings.Instance.GetSetting(AccountSetting.PvE_LastChevronsAnimatedIndex).Value = lastAnimated;

		controller.UpdateChevronSprites();
		Assert.Equal(chevron, controller.ChevronSprite.spriteName);
		Assert.Equal(fill, controller.FillSprite.spriteName);
	}

	[Fact]
	public void PictureFollowsTheRewardType()
	{
		archetypes();
		var row = new GameObject("row").AddComponent<SubscriptionProvider>();
		var picture = Add<PvERewardUITextureRenderer>("picture", row.gameObject);
		Func<string, UITexture> texture = name => Add<UITexture>(name, row.gameObject);
		picture.TreasureBoxRewardUITexture = texture("box");
		UITexture product = picture.NonArchetypeRewardUITexture = texture("product"),
			tokens = picture.TokenRewardUITexture = texture("tokens"), card = texture("card"), archetype = picture.ArchetypeRewardUITexture = texture("archetype");
		picture.SingleCardReward = card.gameObject;
		picture.RewardBundleTexture = card.gameObject.AddComponent<AssetBundleTexture>();
		Texture2D cardArt = new Texture2D(1, 1), boosterArt = new Texture2D(1, 1);
		// Art is registered under the resource paths the renderer is expected to load; the
		// booster's path matches its image attribute.
		EngineHost.RegisterResource("packs/card1", cardArt);
		EngineHost.RegisterResource("boosters/booster", boosterArt);

		// Error output is captured around a show made before RewardIndex is set, and must stay
		// empty.
		TextWriter stderr = Console.Error, log = new StringWriter();
		Console.SetError(log);
		show(row, reward("Archetype", Card));
		Console.SetError(stderr);
		Assert.Equal("", log.ToString());
		picture.RewardIndex = 0;
		// With RewardIndex 0, the card reward puts the card art on the single-card object and
		// hides the archetype and product textures.
		show(row, reward("Archetype", Card));
		Assert.Same(cardArt, card.mainTexture);
		Assert.True(card.gameObject.activeSelf && !archetype.gameObject.activeSelf && !product.gameObject.activeSelf);

		// A random booster uses the product texture, and a token reward switches to the token
		// texture.
		show(row, reward("RandomBooster", Booster));
		Assert.Same(boosterArt, product.mainTexture);
		Assert.True(product.gameObject.activeSelf && !card.gameObject.activeSelf);
		show(row, reward("Tokens", amount: 50));
		Assert.True(tokens.gameObject.activeSelf && !product.gameObject.activeSelf);
	}

	[Fact]
	public void RewardCardShowsArchetypeDarkened()
	{
		archetypes();
		var row = new GameObject("row").AddComponent<SubscriptionProvider>();
		var view = new GameObject("card").AddComponent<SubscriptionProvider>();
		var renderer = Add<PvERewardCardRenderer>("reward", row.gameObject);
		Harness.Set(renderer, "card", view);
		renderer.RewardID = new ArchetypeID(Card);
		var dark = new SelectedData<bool>(true);
		// The view gets its own SelectedData<bool> instance carrying the same true value, not the
		// one given here.
		renderer.darkenData = dark;

		show(row, reward("Archetype", Card));
		Assert.Equal(new ArchetypeID(Card), view.Data.GetOne<ArchetypeComponent>().ArchetypeID);
		Assert.NotSame(dark, view.Data.GetOne<SelectedData<bool>>());
		Assert.True(view.Data.GetOne<SelectedData<bool>>().Selected);
	}
}

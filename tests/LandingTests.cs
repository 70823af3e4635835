using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using landing.DynamicLandingPage;
using solnerex.core.commands;
using solnerex.core.data.composition;
using solnerex.core.session;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LandingTests
{
	/// <summary>
	/// Records each signal name it is handed, in arrival order; it listens only for the two names
	/// ListSignals returns.
	/// </summary>
	class Heard : IMediator
	{
		public readonly List<string> signals = new List<string>();
		public string[] ListSignals() { return new[] { "LANDING_PAGE_OPEN", "EventNoticeDequeue" }; }
		public void HandleSignal(string signalName, object payload) { signals.Add(signalName); }
	}

	/// <summary>
	/// Resolves a landing type by its full name from the assembly that holds LandingPageModel;
	/// Assembly.GetType returns null when no such name exists.
	/// </summary>
	static Type Landing(string type)
	{
		return typeof(LandingPageModel).Assembly.GetType("landing.DynamicLandingPage." + type);
	}

	/// <summary>
	/// Uses single quotes so it can sit inside C# strings; Start and Push swap every single quote
	/// for a double quote, so page content cannot contain an apostrophe.
	/// </summary>
	static string Message(string pages)
	{
		return "{'name':'LandingPageMessage','value':{'pages':[" + pages + "]}}";
	}

	static void Push(string line)
	{
		server.Push(line.Replace('\'', '"'));
	}

	/// <summary>
	/// The services the landing page looks up, the server stand-in with this data, and its session.
	/// </summary>
	static GameServer server;

	/// <summary>
	/// Every test starts its own server with its canned replies and adds the managers the landing
	/// code looks up in the scene.
	/// </summary>
	static SessionProvider Start(string data)
	{
		server = Harness.StartServer(data.Replace('\'', '"'));
		var session = Harness.Connect();
		var managers = new GameObject("managers");
		managers.AddComponent<SOLNEREXDataManager>();
		managers.AddComponent<CommandCenter>();
		managers.AddComponent<CommandExecutor>();
		managers.AddComponent<KontagentManager>();
		managers.AddComponent<PopupManagerBehaviour>();
		return session;
	}

	/// <summary>
	/// The model is built before the request is written, so it already exists when the reply
	/// arrives; the wait ends only once exactly count pages are held.
	/// </summary>
	static LandingPageModel Pages(SessionProvider session, int count)
	{
		var model = new LandingPageModel(session);
		session.WriteSimpleMessage("GetLandingPage");
		Harness.Assert(() => model.currentMsg.pages.Length == count);
		return model;
	}

	/// <summary>
	/// LandingPageData is reachable only by name, so the generic TryGetOne is closed over it and
	/// called through reflection with no arguments.
	/// </summary>
	static object PageData(GameObject root)
	{
		return typeof(DataComposition).GetMethod("TryGetOne").MakeGenericMethod(Landing("LandingPageData")).Invoke(root.GetComponent<SubscriptionProvider>().Data, null);
	}

	/// <summary>
	/// Seven pages still give five dots, so the dot count is capped at five.
	/// </summary>
	[Theory]
	[InlineData(3, 3)]
	[InlineData(7, 5)]
	public void DotsRotateEveryFiveSecondsAndAClickPicksAPage(int pages, int dots)
	{
		var session = Start("{'GetLandingPage':[" + Message(string.Join(",", Enumerable.Repeat("{}", pages))) + "]}");
		var model = Pages(session, pages);
		var dot = new GameObject("dot");
		Harness.Set(dot.AddComponent(Landing("LandingPageRotator")), "checkbox", dot.AddComponent<UICheckbox>());
		EngineHost.RegisterResource("landing/dot", dot);
		var root = new GameObject("landing");
		root.AddComponent<SubscriptionProvider>();
		root.AddComponent(Landing("LandingPageRoot"));
		var controller = root.AddComponent(Landing("LandingPageRotatorController"));
		Harness.Set(controller, "grid", root.AddComponent<UIJustifiedGrid>());
		Harness.Set(controller, "rotatorPrefab", "landing/dot");
		Func<int> shown = () => Array.FindIndex(root.GetComponentsInChildren<UICheckbox>(true), c => c.isChecked);

		// Frames are 0.25 s, so 20 frames are 5 s. Each pass sees the old dot just before the
		// switch and the next dot half a second later.
		EngineHost.RunFrame(0.25f);
		// Running dots + 1 passes wraps once: with 3 dots the last pass expects 3 % 3 = 0.
		for (int i = 1; i <= dots + 1; ++i)
		{
			EngineHost.RunFrames(20, 0.25f);
			Assert.Equal((i - 1) % dots, shown());
			EngineHost.RunFrames(2, 0.25f);
			Assert.Equal(i % dots, shown());
		}
		// Inactive checkboxes are counted too, so this proves the surplus pages got no active dot.
		Assert.Equal(dots, root.GetComponentsInChildren<UICheckbox>(true).Count(c => c.gameObject.activeSelf));

		// Child 2 is clicked and index 2 is expected, so the dots sit under root in page order; 5
		// s later the picked dot still shows.
		root.transform.GetChild(2).SendMessage("OnLeftClick");
		EngineHost.RunFrames(20, 0.25f);
		Assert.Equal(2, shown());

		// Once the list shrinks below the index, reading the page resets it to the first; the dots follow.
		Push(Message("{},{}"));
		Harness.Assert(() => model.currentMsg.pages.Length == 2);
		object data = PageData(root);
		// The index was 2, and only indices 0 and 1 remain.
		Assert.NotNull(data.GetType().GetProperty("CurrentItem").GetValue(data));
		EngineHost.RunFrame(0.25f);
		Assert.Equal(0, shown());
	}

	/// <summary>
	/// Each scene follows only its own state message; code redemption needs both switches and is
	/// off while hidden.
	/// </summary>
	[Theory]
	[InlineData("Shop", "ShopState", "{'shopEnabled':true}", true)]
	[InlineData("ShopCodeRedemption", "ShopState", "{'shopEnabled':true,'codeRedemptionEnabled':true}", true)]
	[InlineData("ShopCodeRedemption", "ShopState", "{'shopEnabled':true,'codeRedemptionEnabled':true,'codeRedemptionHidden':true}", false)]
	[InlineData("Tournament", "TournamentState", "{'tournamentsEnabled':true}", true)]
	[InlineData("Trade", "TradeState", "{'tradeEnabled':true}", true)]
	public void SceneActionFollowsItsSwitchesOnTheirSignal(string scene, string message, string switches, bool available)
	{
		var session = Start("{'GetLandingPage':[" + Message("{'action':{'type':'NavigateToScene','scene':'" + scene + "'}}") + "]}");
		// All four state models exist before Init so the action can read whichever one its scene
		// needs.
		new PieUserModel(session).userFlags.CanTrade = true;
		new ShopStateModel(session);
		new TournamentStateModel(session);
		new TradeStateModel(session);
		var action = Pages(session, 1).currentMsg.pages[0].action;
		action.Init();
		// No state message has arrived yet, so every scene starts unavailable.
		Assert.False(action.Available);

		// Waiting on Version rather than Available, because in the hidden case Available is
		// already false and would not show that the message was handled.
		ulong version = action.Version;
		Push("{'name':'" + message + "','value':" + switches + "}");
		Harness.Assert(() => action.Version > version);
		Assert.Equal(available, action.Available);
	}

	[Fact]
	public void PageViewInitsTheShownPagesActionOffersItWhileAvailableAndAClickOpensItsScene()
	{
		var session = Start("{'GetLandingPage':[" + Message("{'action':{'type':'NavigateToScene','scene':'Shop'}},{'action':{'type':'NavigateToScene','scene':'Tournament'}}") + "]}");
		new PieUserModel(session);
		var shop = new ShopStateModel(session);
		new TournamentStateModel(session);
		var model = Pages(session, 2);
		var root = new GameObject("landing");
		root.AddComponent<SubscriptionProvider>();
		root.AddComponent(Landing("LandingPageRoot"));
		var button = new GameObject("button");
		button.transform.parent = root.transform;
		button.AddComponent<BoxCollider>();
		var image = button.AddComponent<UIImageButton>();
		button.AddComponent(Landing("LandingPageView"));
		EngineHost.RunFrame();
		// Before any state message the shown page's action is unavailable, so the button is
		// disabled.
		Assert.False(image.isEnabled);

		object data = PageData(root);
		// Rotate(1) moves the view to the second page, the Tournament action.
		data.GetType().GetMethod("Rotate").Invoke(data, new object[] { 1 });
		EngineHost.RunFrame();
		Push("{'name':'TournamentState','value':{'tournamentsEnabled':true}}");
		Harness.Assert(() => image.isEnabled);
		Push("{'name':'ShopState','value':{'shopEnabled':true}}");
		Harness.Assert(() => shop.shopEnabled);
		// Only the shown page's action was initialised, so the Shop action on page 0 ignores its
		// switch turning on.
		Assert.False(model.currentMsg.pages[0].action.Available);

		button.SendMessage("OnClick");
		EngineHost.RunFrames(3);
		Assert.Equal("Tournament", SceneManager.GetActiveScene().name);
	}

	[Theory]
	[InlineData(false, "Shop", 0)]
	[InlineData(true, "", 1)]
	public void SceneCommandOpensTheSceneOrPromptsADeviceAccountToUpgrade(bool deviceId, string sceneShown, int prompts)
	{
		new PieUserModel(Start("{}")).isDeviceIDAccount = deviceId;
		// A device-ID account gets this prompt instead of the scene; an empty scene name means no
		// scene was loaded.
		EngineHost.RegisterResource(UpgradeAccountPromptCommand.Prefab, new GameObject("prompt"));

		CommandUtil.Execute(new NavigateToScene { scene = "Shop" }.CreateCommand());
		EngineHost.RunFrames(3);
		Assert.Equal(sceneShown, SceneManager.GetActiveScene().name);
		// The prompt is counted as a child of the popup manager.
		Assert.Equal(prompts, UnityEngine.Object.FindObjectOfType<PopupManagerBehaviour>().transform.childCount);
	}

	[Fact]
	public void LogoComesFromTheConfiguredReleaseAndTheViewAnnouncesItOpened()
	{
		var session = Start("{'GetDynamicConfig':[{'name':'DynamicConfig','value':{'landingPageRelease':'A'}}]}");
		var config = new PieDynamicConfig(session);
		session.WriteSimpleMessage("GetDynamicConfig");
		Harness.Assert(() => config.Config.LandingPageRelease == "A");
		var logo = new Texture2D(4, 4);
		// The logo path is the prefix plus the configured release: "A" gives
		// "LandingPageLogo/LogoA".
		EngineHost.RegisterResource("LandingPageLogo/LogoA", logo);
		var heard = new Heard();
		UnityEngine.Object.FindObjectOfType<CommandCenter>().RegisterMediator(heard);

		var view = new GameObject("landingView");
		var texture = view.AddComponent<UITexture>();
		Harness.Set(view.AddComponent<LandingViewLogoLoader>(), "assetBundleTexture", view.AddComponent<AssetBundleTexture>());
		view.AddComponent<LandingViewMediator>();
		// LANDING_PAGE_OPEN is sent as soon as the mediator is added, before any frame;
		// EventNoticeDequeue follows only after one.
		Assert.Equal(new[] { "LANDING_PAGE_OPEN" }, heard.signals);
		EngineHost.RunFrame();
		Assert.Same(logo, texture.mainTexture);
		Assert.Equal(new[] { "LANDING_PAGE_OPEN", "EventNoticeDequeue" }, heard.signals);
	}
}

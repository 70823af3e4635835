/*
 * Starts the harness server from sample JSON and adds GameStart to a new GameObject, then checks
 * what the start brings up: the data facades, the friends list, the landing page and one localized
 * string. The second test edits the server's user record before starting. It then follows the
 * canTrade flag through to the landing page's trade action, with a chat room round trip in
 * between.
 */
using System.IO;
using System.Linq;
using landing.DynamicLandingPage;
using Newtonsoft.Json.Linq;
using pie.socialv2;
using pie.socialv2.components;
using pie.socialv2.generators;
using solnerex.core.data.async;
using UnityEngine;
using Xunit;

public class StartTests
{
	private static string sample()
	{
		// Reads the sample from four directories above the test binary's base directory. Each call
		// reads it anew, so a test can parse and change its own copy.
		return File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "../../../../stubs/Server/sample-data.json"));
	}

	[Fact]
	public void StartInitializesEveryFacadeFromTheSampleData()
	{
		GameServer server = Harness.StartServer(sample());
		// Persistent data goes to a fresh, empty temp directory, set before GameStart is added.
		EngineHost.PersistentDataPath = Directory.CreateTempSubdirectory().FullName;

		GameStart start = new GameObject("game").AddComponent<GameStart>();
		IAsyncData[] facades = { start.Archetypes, start.Collection, start.Timers, start.Scenarios, start.Drafts, start.Decks, start.Abilities, start.Achievements, start.Features };

		var page = (landing.DynamicLandingPage.LandingPageModel)GameManagers.GetMgr<SOLNEREXDataManager>().Get("LandingPage");
		Harness.Assert(() => facades.All(f => f.Initialized) && GameManagers.GetMgr<SocialProvider>().FriendsList.List.Count > 0
			&& page.currentMsg.pages.Length == 2);
		Assert.Equal("OK", L.LT("common.dialog.ok"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TheServersUserRecordFillsTheAccountThatChatFriendsAndTradeRead(bool canTrade)
	{
		JObject data = JObject.Parse(sample());
		// Set on the first GetUserInfo entry before the server starts, so the start reads the
		// edited record.
		data["GetUserInfo"][0]["value"]["canTrade"] = canTrade;
		Harness.StartServer(data.ToString());
		new GameObject("game").AddComponent<GameStart>();
		var social = GameManagers.GetMgr<SocialProvider>();
		Harness.Assert(() => social.FriendsList.List.Count > 0);
		Assert.True(social.GetGenerator<SocialGenerator>().Data.GetOne<SocialChatPermission>().CanHaveFriends);

		MessageCenterBehaviour.Instance.SendMessage(SocialServerMessages.JoinRoom("lobby"));
		MessageCenterBehaviour.Instance.SendMessage(SocialServerMessages.Chat("lobby", "hi"));
		Harness.Assert(() => social.RoomMessages.ContainsKey("lobby") && social.RoomMessages["lobby"].Count == 1);
		Assert.True(social.IsSelf(social.RoomMessages["lobby"][0].userInfo.AccountID));
		MessageCenterBehaviour.Instance.SendMessage(SocialServerMessages.LeaveRoom("lobby"));
		Harness.Assert(() => social.JoinedRooms.FindByRoomId("lobby") == null);

		// The landing page's second entry carries the trade action. After Init, its Available must
		// equal the canTrade value set above.
		Action trade = ((LandingPageModel)GameManagers.GetMgr<SOLNEREXDataManager>().Get("LandingPage")).currentMsg.pages[1].action;
		trade.Init();
		Assert.Equal(canTrade, trade.Available);
	}
}

/*
 * Tests social features against a harness server seeded with user info and a roster of three
 * friends and one blocked account. start builds the services, a user model, a generator over the
 * social provider, and a panel with a subscription provider and social root. add attaches
 * game-internal components by type name and wires one field. Tests send requests through
 * MessageCenterBehaviour.Instance and wait for the store, the lists or the badge to change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using pie.socialv2;
using pie.socialv2.components;
using pie.socialv2.data;
using pie.socialv2.enums;
using pie.socialv2.generators;
using solnerex.core.account;
using UnityEngine;
using Xunit;

public class SocialTests
{
	/// <summary>
	/// Only entries with status "Friends" count as friends, so Mallory appears in the blocked list
	/// and not among the three friends.
	/// </summary>
	private const string data = @"{""GetUserInfo"": [{""name"": ""UserInfo"", ""value"": {""accountID"": ""me"", ""displayName"": ""Me""}}],
		""GetFriendRoster"": [{""name"": ""FriendRoster"", ""value"": {""roster"": [
			{""accountID"": ""a1"", ""displayName"": ""Alice"", ""status"": ""Friends""},
			{""accountID"": ""a2"", ""displayName"": ""Alfred"", ""status"": ""Friends""},
			{""accountID"": ""b1"", ""displayName"": ""Bob"", ""status"": ""Friends""},
			{""accountID"": ""x1"", ""displayName"": ""Mallory"", ""status"": ""Blocking""}]}}]}";

	private GameServer server;
	private PieUserModel user;
	private SocialProvider social;
	private SocialGenerator generator;
	private GameObject panel;

	/// <summary>
	/// The services the start creates, and a panel under the social root.
	/// </summary>
	private void start(bool canChat = true)
	{
		server = Harness.StartServer(data);
		var session = Harness.Connect();
		var services = new GameObject("services");
		services.AddComponent<MessageCenterBehaviour>();
		services.AddComponent<SOLNEREXDataManager>();
		user = new PieUserModel(session) { AccountID = new AccountID("me") };
		// The chat flag is set before the social provider is added; the badge test clears it to
		// check that invitations do not show.
		user.userFlags.CanChat = canChat;
		social = services.AddComponent<SocialProvider>();
		generator = new SocialGenerator(social);
		panel = new GameObject("panel");
		panel.AddComponent<SubscriptionProvider>();
		panel.AddComponent<SocialRoot>();
	}

	/// <summary>
	/// Adds a component of a type internal to the game, wiring one serialized field as the inspector would.
	/// </summary>
	private Component add(string type, string field = null, object value = null)
	{
		// The type is looked up in the assembly that holds SocialProvider. A wrong name yields no
		// type.
		Component component = panel.AddComponent(typeof(SocialProvider).Assembly.GetType(type));
		if (field != null)
			Harness.Set(component, field, value);
		return component;
	}

	private static void send(object request)
	{
		MessageCenterBehaviour.Instance.SendMessage(request);
	}

	private FriendsListDataSource friendsList()
	{
		var list = panel.AddComponent<FriendsListDataSource>();
		// The subscriber fills the data source with the roster reply, and waiting for three items
		// excludes the blocked account.
		add("pie.socialv2.subscribers.FriendsListSubscriber", "dataSource", list);
		send(SocialServerMessages.GetFriendRoster());
		Harness.Assert(() => list.Items.Count == 3);
		return list;
	}

	private static string names(FriendsListDataSource list)
	{
		return string.Join(",", list.Items.Select(user => user.DisplayName));
	}

	[Fact]
	public void RosterFillsTheStoreAndTheFriendsList()
	{
		start();
		var list = friendsList();

		Assert.Equal("Alice,Alfred,Bob", names(list));
		Assert.True(social.IsFriend(new AccountID("a1")));
		Assert.False(social.IsFriend(new AccountID("x1")));
		Assert.Equal("Alice", social.GetUserByID(new AccountID("a1")).DisplayName);
		Assert.Equal("Mallory", social.BlockedList.List.Single().DisplayName);

		// An unblock pushed by the server empties the blocked list without any request.
		server.Push(@"{""name"": ""FriendUnblocked"", ""value"": {""accountID"": ""x1""}}");
		Harness.Assert(() => social.BlockedList.List.Count == 0);
	}

	[Fact]
	public void TypingInTheSearchBoxNarrowsTheList()
	{
		start();
		var list = friendsList();
		add("FriendsListSearchText", "friendsListSearchField", panel.AddComponent<FTPInputField>());
		EngineHost.RunFrame();

		// The first input "AL" is expected to match both Alice and Alfred regardless of case. The
		// next input, "i", narrows the list to Alice, so the test expects inputs to add to the
		// search text.
		UICamera.Notify(panel, "OnInput", "AL");
		Harness.Assert(() => names(list) == "Alice,Alfred");
		UICamera.Notify(panel, "OnInput", "i");
		Harness.Assert(() => names(list) == "Alice");
	}

	[Fact]
	public void RemovedFriendLeavesTheList()
	{
		start();
		var list = friendsList();

		// After the removal request, the list keeps its order without a1.
		send(SocialServerMessages.RemoveFriend(new AccountID("a1")));

		Harness.Assert(() => names(list) == "Alfred,Bob");
		Assert.False(social.IsFriend(new AccountID("a1")));
	}

	[Fact]
	public void PushedInvitationRaisesTheBadgeOnlyWhenFriendsAreAllowed()
	{
		start(canChat: false);
		var badge = panel.AddComponent<SocialFriendsTabBadge>();
		badge.background = panel.AddComponent<UISprite>();
		badge.label = panel.AddComponent<PieFTPTextArea>();
		string invite = @"{""name"": ""FriendInvitation"", ""value"": {""friend"": {""accountID"": ""{id}"", ""displayName"": ""N""}}}";

		server.Push(invite.Replace("{id}", "i1"));
		// With chat off, the invitation is still stored, but the badge stays hidden after a frame.
		Harness.Assert(() => generator.Data.GetOne<InviteListLookup>().list.Count == 1);
		EngineHost.RunFrame();
		Assert.False(badge.background.enabled);

		user.userFlags.CanChat = true;
		server.Push(invite.Replace("{id}", "i2"));
		Harness.Assert(() => badge.background.enabled && badge.label.enabled);
		// The badge counts both invitations, including the one that arrived while chat was off, so
		// it shows "2".
		Assert.Equal("2", badge.label.text);
	}

	[Fact]
	public void ChatLineToAJoinedRoomComesBackIntoItsMessages()
	{
		start();
		var rooms = panel.AddComponent<SocialAddLobbyDataSource>();
		add("pie.socialv2.subscribers.ChatRoomSubscriber", "datasource", rooms);

		send(SocialServerMessages.JoinRoom("lobby1"));
		Harness.Assert(() => rooms.Rooms.Count == 1);
		// The joining user is the only room member.
		Assert.Equal("Me", social.GetLobbyRoomMembers().Single().DisplayName);

		send(SocialServerMessages.Chat("lobby1", "hello"));
		Harness.Assert(() => social.RoomMessages["lobby1"].Count == 1);
		RoomMessage line = social.RoomMessages["lobby1"][0];
		Assert.Equal("hello", line.message);
		Assert.True(social.IsSelf(line.userInfo.AccountID));
		// The user's own chat line comes back into the room's messages and also counts as one
		// unread message.
		Assert.Equal(1, social.UnreadMessages["lobby1"].count);

		// Switching to Playmat mode empties the room list.
		social.UpdateMode(ChatMode.Playmat);
		Harness.Assert(() => rooms.Rooms.Count == 0);
	}

	[Fact]
	public void RoomKeepsTheNewestMessagesUpToTheCap()
	{
		EngineHost.Reset();
		var store = new GameObject("social").AddComponent<SocialProvider>();
		store.RoomMessages["r"] = new List<RoomMessage>();

		// Adds cap + 1 messages, m0 through m{cap}. The oldest, m0, is dropped, so the room holds
		// exactly cap messages starting at m1.
		for (int i = 0; i <= SocialProvider.MAX_MESSAGE_CAP; ++i)
			store.AddOrUpdateRoomMessage("r", new RoomMessage(null, "m" + i));

		Assert.Equal(SocialProvider.MAX_MESSAGE_CAP, store.RoomMessages["r"].Count);
		Assert.Equal("m1", store.RoomMessages["r"][0].message);
	}

	[Fact]
	public void NotificationIsAddedForAnAccount()
	{
		start();
		Component subscriber = add("SocialNotificationSubscriber");
		EngineHost.RunFrame();

		// AddNotification is a public method on a type only reachable by name, so it is invoked
		// through reflection.
		subscriber.GetType().GetMethod("AddNotification").Invoke(subscriber, new object[] { new NotificationIDData("invite"), new AccountID("a1") });

		Assert.Equal(new AccountID("a1"), generator.Data.GetOne<SocialNotificationData>().Notifications.Single().AccountID);
	}
}

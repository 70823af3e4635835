using System.Collections.Generic;
using pie.socialv2.components;
using pie.socialv2.data;
using pie.socialv2.enums;
using pie.socialv2.messages;
using solnerex.core.chat.serialization;
using solnerex.core.data.composition;

namespace pie.socialv2.generators
{
	/// <summary>
	/// Applies the server's social pushes to the SocialProvider and rebuilds the lookups in Data,
	/// the composition the social panels subscribe to. Registers itself with the provider.
	/// </summary>
	public class SocialGenerator : Generator
	{
		public readonly DataComposition Data;

		private readonly SocialProvider social;
		private readonly FriendsListLookup friends = new FriendsListLookup();
		private readonly BlockedListLookup blocked = new BlockedListLookup();
		private readonly InviteListLookup invites = new InviteListLookup();
		private readonly ChatUsersLookup chatUsers = new ChatUsersLookup();
		private readonly ChatRoomLookup rooms = new ChatRoomLookup();
		private readonly RoomMessageLookup messages = new RoomMessageLookup();
		private readonly SocialChatPermission permission = new SocialChatPermission();

		public SocialGenerator(SocialProvider social)
		{
			this.social = social;
			Data = new DataComposition(friends, blocked, invites, chatUsers, rooms, messages, permission,
				new FriendsListDropDownData { CurrentValue = FriendsListOptions.Friends }, new FriendsListSearchTextData(), new SocialNotificationData());
			MessageCenterBehaviour center = MessageCenterBehaviour.Instance;
			center.AddListener<FriendRoster>(onRoster);
			center.AddListener<FriendPresence>(onPresence);
			center.AddListener<FriendInvitation>(onInvitation);
			center.AddListener<FriendRemoved>(onRemoved);
			center.AddListener<FriendUnblocked>(onUnblocked);
			center.AddListener<NotifyChat>(msg => addMessage(msg.roomID, RoomType.Lobby, msg.userInfo, msg.message));
			center.AddListener<NotifyGameChat>(msg => addMessage(msg.gameID, RoomType.Game, msg.userInfo, msg.message));
			center.AddListener<NotifyJoin>(onJoin);
			center.AddListener<NotifyLeave>(onLeave);
			social.RegisterGenerator<SocialGenerator>(this);
		}

		/// <summary>
		/// Called by SocialProvider.UpdateMode once the mode is stored; the room list depends on it.
		/// </summary>
		public void UpdateChatMode(ChatMode mode)
		{
			social.RegenerateAll();
		}

		public override void generate()
		{
			bool playmat = social.Mode == ChatMode.Playmat;
			permission.CanHaveFriends = social.CanChat();
			friends.Set(social.FriendsList.List);
			blocked.Set(social.BlockedList.List);
			invites.Set(social.InvitesList.List);
			chatUsers.Set(social.GetCurrentRoomMembers() ?? new List<ChatUserInfo>());
			rooms.Set(social.JoinedRooms.List.FindAll(room => (room.type == RoomType.Game) == playmat));
			messages.Set(social.GetCurrentRoomMessages() ?? new List<RoomMessage>());
		}

		/// <summary>
		/// The roster replaces the friend, invite and blocked lists: friends, invitations received,
		/// accounts the user blocks. Other relationships are not listed.
		/// </summary>
		private void onRoster(FriendRoster msg)
		{
			social.FriendsList.Clear();
			social.InvitesList.Clear();
			social.BlockedList.Clear();
			foreach (FriendRosterEntry entry in msg.roster)
			{
				if (entry.Status == FriendListStatus.Friends)
					social.FriendsList.List.Add(entry);
				else if (entry.Status == FriendListStatus.Invited)
					social.InvitesList.List.Add(entry);
				else if (entry.Status == FriendListStatus.Blocking)
					social.BlockedList.List.Add(entry);
			}
			generate();
		}

		private void onPresence(FriendPresence msg)
		{
			FriendRosterEntry friend = social.FriendsList.FindByAccountId(msg.accountID);
			if (friend != null)
				friend.Presence = msg.presence;
			generate();
		}

		private void onInvitation(FriendInvitation msg)
		{
			if (social.InvitesList.FindByAccountId(msg.friend.AccountID) == null)
				social.InvitesList.List.Add(msg.friend);
			generate();
		}

		private void onRemoved(FriendRemoved msg)
		{
			social.FriendsList.List.RemoveAll(friend => friend.AccountID == msg.accountID);
			generate();
		}

		private void onUnblocked(FriendUnblocked msg)
		{
			social.BlockedList.List.RemoveAll(user => user.AccountID == msg.accountID);
			generate();
		}

		/// <summary>
		/// The server names no room type on a join, so a room joined is listed as a lobby.
		/// </summary>
		private void onJoin(NotifyJoin msg)
		{
			openRoom(msg.roomID, RoomType.Lobby);
			List<ChatUserInfo> members = social.RoomMembers[msg.roomID];
			members.RemoveAll(user => user.AccountID == msg.userInfo.AccountID);
			members.Add(msg.userInfo);
			generate();
		}

		/// <summary>
		/// When the user leaves, the room leaves the joined rooms (and the selection); its lines stay.
		/// </summary>
		private void onLeave(NotifyLeave msg)
		{
			if (social.RoomMembers.ContainsKey(msg.roomID))
				social.RoomMembers[msg.roomID].RemoveAll(user => user.AccountID == msg.accountID);
			if (social.IsSelf(msg.accountID))
			{
				social.JoinedRooms.List.RemoveAll(room => room.roomID == msg.roomID);
				if (social.CurrentSelectedRoom == msg.roomID)
					social.CurrentSelectedRoom = string.Empty;
			}
			generate();
		}

		/// <summary>
		/// A line of a room that is not selected counts as unread.
		/// </summary>
		private void addMessage(string roomID, RoomType type, ChatUserInfo from, string text)
		{
			openRoom(roomID, type);
			social.AddOrUpdateRoomMessage(roomID, new RoomMessage(from, text));
			if (roomID != social.CurrentSelectedRoom)
				social.UnreadMessages[roomID].count++;
			generate();
		}

		private void openRoom(string roomID, RoomType type)
		{
			if (social.JoinedRooms.FindByRoomId(roomID) != null)
				return;
			social.JoinedRooms.List.Add(new ChatRoomInfo { roomID = roomID, type = type });
			social.RoomMembers[roomID] = new List<ChatUserInfo>();
			social.RoomMessages[roomID] = new List<RoomMessage>();
			social.UnreadMessages[roomID] = new UnreadMessageData();
		}
	}
}

/*
 * Holds the client-side chat and social state as one component: per-room members, messages and
 * unread counts, the joined and public room lists, the friend, block and invite lists, and the
 * selected room. It also keeps at most one registered generator per requested type, and UpdateMode
 * forwards mode changes to the SocialGenerator. Reset returns every field to its initial state.
 * The room lookups index the dictionaries by room ID directly, so a room must have an entry before
 * its members or messages are read.
 */
using System.Collections.Generic;
using solnerex.core;
using solnerex.core.account;
using solnerex.core.chat.serialization;
using solnerex.core.ids;
using solnerex.core.pieceseries;
using pie.code.pie.core.data.model;
using pie.socialv2.communication;
using pie.socialv2.components;
using pie.socialv2.data;
using pie.socialv2.enums;
using pie.socialv2.generators;
using pie.ui;
using UnityEngine;

public class SocialProvider : MonoBehaviour
{
	[HideInInspector]
	public const int MAX_MESSAGE_CAP = 250;

	public Dictionary<string, List<ChatUserInfo>> RoomMembers = new Dictionary<string, List<ChatUserInfo>>();
	public Dictionary<string, UnreadMessageData> UnreadMessages = new Dictionary<string, UnreadMessageData>();
	public Dictionary<string, List<RoomMessage>> RoomMessages = new Dictionary<string, List<RoomMessage>>();
	public SocialProviderRoomList JoinedRooms = new SocialProviderRoomList();
	public SocialProviderRoomList ChatRooms = new SocialProviderRoomList();
	public SocialProviderBlockedList BlockedList = new SocialProviderBlockedList();
	public SocialProviderFriendList FriendsList = new SocialProviderFriendList();
	public SocialProviderInviteList InvitesList = new SocialProviderInviteList();
	public string CurrentSelectedRoom;
	public bool ChatStatus = true;


	private PieUserModel userModel;
	private ChatMode mode = ChatMode.Nonplaymat;
	private List<Generator> generators = new List<Generator>();


	#region Accessors
	public ChatMode Mode => mode;

	public PieUserModel UserModel
	{
		get
		{
			// Fetched lazily from the data manager under "user" and cached. If the cast fails the
			// field stays null, so the next access fetches again.
			return userModel ?? (userModel = GameManagers.GetMgr<SOLNEREXDataManager>().Get("user") as PieUserModel);
		}
	}
	#endregion


	#region UserInfo
	public AccountID GetUserID()
	{
		return UserModel.AccountID;
	}

	public bool IsSelf(AccountID id)
	{
		return id == UserModel.AccountID;
	}

	public bool IsFriend(ChatUserInfo info)
	{
		return info != null && IsFriend(info.AccountID);
	}

	public bool IsFriend(AccountID id)
	{
		return FriendsList.FindByAccountId(id) != null;
	}

	public bool CanChat()
	{
		return UserModel.userFlags.CanChat;
	}
	#endregion

	#region Reset
	public void Reset()
	{
		this.mode = ChatMode.Nonplaymat;
		// An empty string and the initial null both count as no selection for the IsNullOrEmpty
		// checks below.
		CurrentSelectedRoom = string.Empty;
		RoomMembers.Clear();
		RoomMessages.Clear();
		UnreadMessages.Clear();
		BlockedList.Clear();
		FriendsList.Clear();
		InvitesList.Clear();
		JoinedRooms.Clear();
		ChatRooms.Clear();
		ClearGenerators();
		// Clearing the cached model makes the next UserModel access fetch it again.
		userModel = null;
		ChatStatus = true;
	}

	#endregion

	#region Generators


	public void ClearGenerators()
	{
		generators.Clear();
	}

	public void RegisterGenerator<T>(Generator genny) where T : Generator
	{
		// Registration succeeds only if genny is a T and no generator of type T is registered yet.
		// A second registration for the same T is ignored without notice.
		T t = genny as T;
		if (t != null && !this.hasGeneratorOfType<T>())
			generators.Add(genny);
	}

	private bool hasGeneratorOfType<T>() where T : Generator
	{
		foreach (var generator in generators)
		{
			if (generator is T)
				return true;
		}
		return false;
	}

	public T GetGenerator<T>() where T : Generator
	{
		// Returns the first match in registration order, or null when none matches.
		foreach (Generator g in generators)
		{
			if (g is T)
				return g as T;
		}
		return null;
	}

	public void RegenerateAll()
	{
		foreach (var generator in generators)
		{
			generator.generate();
		}
	}
	#endregion


	#region Chat Room
	public ChatRoomInfo GetCurrentRoom()
	{
		return JoinedRooms.FindByRoomId(CurrentSelectedRoom);
	}

	public bool IsCurrentRoomLobby(string roomID)
	{
		var currentRoom = GetCurrentRoom();
		// Dereferences the room without a null check, so a selected room must exist in
		// JoinedRooms.
		return currentRoom.type == RoomType.Lobby && currentRoom.roomID == roomID;
	}

	public void AddOrUpdateRoomMessage(string roomID, RoomMessage newMessage)
	{
		// Keeps each room's list at the cap: at 250 messages the oldest is removed before the
		// append, so the count stays 250. The room must already have an entry, or the indexer
		// throws KeyNotFoundException.
		if (RoomMessages[roomID].Count >= MAX_MESSAGE_CAP)
		{
			RoomMessages[roomID].RemoveAt(0);
		}

		RoomMessages[roomID].Add(newMessage);
	}

	public List<RoomMessage> GetCurrentRoomMessages()
	{
		if (!string.IsNullOrEmpty(CurrentSelectedRoom))
		{
			// Throws KeyNotFoundException if the selected room has no message list.
			return RoomMessages[CurrentSelectedRoom];
		}

		return null;

	}


	public List<ChatUserInfo> GetCurrentRoomMembers()
	{
		if (!string.IsNullOrEmpty(CurrentSelectedRoom))
		{
			return RoomMembers[CurrentSelectedRoom];
		}

		return null;

	}

	public List<ChatUserInfo> GetLobbyRoomMembers()
	{
		// Returns the members of the first lobby in JoinedRooms order, or null if no joined room
		// is a lobby.
		foreach (ChatRoomInfo roomInfo in JoinedRooms.List)
		{
			if (roomInfo.type == RoomType.Lobby)
				return RoomMembers[roomInfo.roomID];
		}
		return null;
	}


	public ChatUserInfo GetUserByID(AccountID accountID)
	{
		// Friends are checked first; only when there is no friend match are all room member lists
		// scanned. The result is null if the account appears in neither.
		var chatUserInfo = FriendsList.FindByAccountId(accountID);
		if (chatUserInfo == null)
		{
			foreach (List<ChatUserInfo> chatUserInfos in RoomMembers.Values)
			{
				foreach (ChatUserInfo info in chatUserInfos)
				{
					if (info.AccountID == accountID)
						return info;
				}
			}
		}
		return chatUserInfo;
	}
	#endregion


	public void UpdateMode(ChatMode mode)
	{
		this.mode = mode;
		var socialGen = this.GetGenerator<SocialGenerator>();
		// The mode is stored even when no SocialGenerator is registered.
		if (socialGen != null) socialGen.UpdateChatMode(mode);
	}

	public static SocialProvider Find()
	{
		return Finder.FindOrThrow<SocialProvider>();
	}
}

using JsonFx.Json;
using pie.socialv2.components;
using solnerex.core.chat.serialization;

namespace pie.socialv2.data
{
	/// <summary>
	/// One account of the friend roster: the user, the relationship and the presence.
	/// </summary>
	public class FriendRosterEntry : ChatUserInfo
	{
		[JsonName("status")]
		public FriendListStatus Status;

		[JsonName("presence")]
		public FriendListPresence Presence;

		/// <summary>
		/// The relationship as flags, derived from Status: Ignored when the user blocks this account.
		/// </summary>
		public Flags FriendsListStatus
		{
			get { return new Flags { Ignored = Status == FriendListStatus.Blocking }; }
		}

		public struct Flags
		{
			public bool Ignored;
		}
	}
}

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
	}
}

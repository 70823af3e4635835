using solnerex.core.chat.serialization;

namespace pie.socialv2.data
{
	/// <summary>
	/// One chat line of a room and who wrote it.
	/// </summary>
	public class RoomMessage
	{
		public readonly ChatUserInfo userInfo;
		public readonly string message;

		public RoomMessage(ChatUserInfo userInfo, string message)
		{
			this.userInfo = userInfo;
			this.message = message;
		}
	}
}

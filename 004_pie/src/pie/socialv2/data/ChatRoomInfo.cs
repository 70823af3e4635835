using pie.socialv2.enums;

namespace pie.socialv2.data
{
	/// <summary>
	/// A chat room the user is in.
	/// </summary>
	public class ChatRoomInfo
	{
		public string roomID;
		public RoomType type;
	}
}

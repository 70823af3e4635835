using System.Collections.Generic;

namespace pie.socialv2.data
{
	/// <summary>
	/// Chat rooms of the social store.
	/// </summary>
	public class SocialProviderRoomList
	{
		public readonly List<ChatRoomInfo> List = new List<ChatRoomInfo>();

		public void Clear()
		{
			List.Clear();
		}

		/// <summary>
		/// Null when the room is not listed.
		/// </summary>
		public ChatRoomInfo FindByRoomId(string roomID)
		{
			return List.Find(room => room.roomID == roomID);
		}
	}
}

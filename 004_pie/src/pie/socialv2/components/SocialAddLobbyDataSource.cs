using System.Collections.Generic;
using pie.socialv2.data;
using UnityEngine;

namespace pie.socialv2.components
{
	/// <summary>
	/// The rows of the chat panel's room list.
	/// </summary>
	public class SocialAddLobbyDataSource : MonoBehaviour
	{
		public List<ChatRoomInfo> Rooms = new List<ChatRoomInfo>();

		public void SetData(ChatRoomLookup lookup)
		{
			Rooms = lookup.list;
		}
	}
}

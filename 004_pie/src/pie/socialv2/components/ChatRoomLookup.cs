using pie.socialv2.data;

namespace pie.socialv2.components
{
	/// <summary>
	/// The rooms the chat panel lists: the game rooms in the playmat, the others elsewhere.
	/// </summary>
	public class ChatRoomLookup : SocialLookup<ChatRoomInfo>
	{
	}
}

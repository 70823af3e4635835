using solnerex.core.chat.serialization;

namespace pie.socialv2.components
{
	/// <summary>
	/// The members of the selected room.
	/// </summary>
	public class ChatUsersLookup : SocialLookup<ChatUserInfo>
	{
	}
}

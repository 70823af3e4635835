using solnerex.core.chat.serialization;

namespace pie.socialv2.components
{
	/// <summary>
	/// The friend invitations the user has received.
	/// </summary>
	public class InviteListLookup : SocialLookup<ChatUserInfo>
	{
	}
}

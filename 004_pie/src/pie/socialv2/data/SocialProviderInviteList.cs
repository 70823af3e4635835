using solnerex.core.chat.serialization;

namespace pie.socialv2.data
{
	/// <summary>
	/// The friend invitations the user has received.
	/// </summary>
	public class SocialProviderInviteList : SocialProviderUserList<ChatUserInfo>
	{
	}
}

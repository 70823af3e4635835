using solnerex.core.chat.serialization;

namespace pie.socialv2.data
{
	/// <summary>
	/// The accounts the user blocks.
	/// </summary>
	public class SocialProviderBlockedList : SocialProviderUserList<ChatUserInfo>
	{
	}
}

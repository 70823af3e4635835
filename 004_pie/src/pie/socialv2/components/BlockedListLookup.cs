using solnerex.core.chat.serialization;

namespace pie.socialv2.components
{
	/// <summary>
	/// The accounts the user blocks.
	/// </summary>
	public class BlockedListLookup : SocialLookup<ChatUserInfo>
	{
	}
}

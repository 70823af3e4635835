using pie.socialv2.data;

namespace pie.socialv2.components
{
	/// <summary>
	/// The user's friends.
	/// </summary>
	public class FriendsListLookup : SocialLookup<FriendRosterEntry>
	{
	}
}

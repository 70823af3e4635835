namespace pie.socialv2.data
{
	/// <summary>
	/// The user's friends.
	/// </summary>
	public class SocialProviderFriendList : SocialProviderUserList<FriendRosterEntry>
	{
	}
}

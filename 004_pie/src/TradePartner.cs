using solnerex.core.chat.serialization;

/// <summary>
/// A user an offer can be made to, and whether that user is a friend.
/// </summary>
public class TradePartner
{
	public readonly ChatUserInfo User;
	public readonly bool IsFriend;

	/// <summary>
	/// Set when the partner takes like-for-like trades only.
	/// </summary>
	public bool LikeForLikeOnly;

	public TradePartner(ChatUserInfo user, bool isFriend)
	{
		User = user;
		IsFriend = isFriend;
	}
}

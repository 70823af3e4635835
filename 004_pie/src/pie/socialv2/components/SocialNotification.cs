using solnerex.core.account;

namespace pie.socialv2.components
{
	/// <summary>
	/// A notification of one kind about one account.
	/// </summary>
	public class SocialNotification
	{
		public readonly NotificationIDData ID;
		public readonly AccountID AccountID;

		public SocialNotification(NotificationIDData id, AccountID accountID)
		{
			ID = id;
			AccountID = accountID;
		}
	}
}

using System.Collections.Generic;
using solnerex.core.data.composition;

namespace pie.socialv2.components
{
	/// <summary>
	/// The social notifications queued for the user, oldest first.
	/// </summary>
	public class SocialNotificationData : VersionedDataComponent
	{
		public readonly List<SocialNotification> Notifications = new List<SocialNotification>();

		public void AddNotification(SocialNotification notification)
		{
			Notifications.Add(notification);
			markDirty();
		}
	}
}

namespace pie.socialv2.components
{
	/// <summary>
	/// Names the kind of a social notification.
	/// </summary>
	public class NotificationIDData
	{
		public readonly string ID;

		public NotificationIDData(string id)
		{
			ID = id;
		}
	}
}

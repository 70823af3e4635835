/*
 * Presence of a friend; Online is 0, the default.
 */
namespace pie.socialv2.components
{
	public enum FriendListPresence
	{
		Online,
		Offline
	}
}

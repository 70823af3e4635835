/*
 * Tabs friends (0), chat (1), notifications (2); friends is the default.
 */
namespace pie.socialv2.enums
{
	public enum SocialTabs
	{
		friends,
		chat,
		notifications
	}
}

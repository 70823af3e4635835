/*
 * List filter options; None is 0, the default.
 */
namespace pie.socialv2.enums
{
	public enum FriendsListOptions
	{
		None,
		Friends,
		Blocked,
		Requests,
		Room
	}
}

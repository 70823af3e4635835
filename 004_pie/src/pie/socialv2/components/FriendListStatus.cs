/*
 * Relationship states, Invited (0) to NoRelationship (5); default is Invited, not NoRelationship.
 */
namespace pie.socialv2.components
{
	public enum FriendListStatus
	{
		Invited,
		Removed,
		Blocking,
		Blocked,
		Friends,
		NoRelationship
	}
}

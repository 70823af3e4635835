/*
 * Quest priority tiers 0 to 2 with no UNSET member, so an uninitialised value reads Bronze.
 */
namespace Cake.enums
{
	public enum QuestPriority
	{
		Bronze = 0,
		Silver = 1,
		Gold = 2
	}
}

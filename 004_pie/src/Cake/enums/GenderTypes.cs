/*
 * Gender values Female (0) to Unknown (3); Unknown and UNSET (-1) are separate members.
 */
namespace Cake.enums
{
	public enum GenderTypes
	{
		Female,
		Male,
		Neuter,
		Unknown,
		UNSET = -1
	}
}

/*
 * Restriction values 1, 2 and 4, so 0 matches no member and is what default yields.
 */
namespace pie.code.pie.PieKabbage
{
	public enum PieTagRestrictions
	{
		Any = 1,
		Must = 2,
		Not = 4
	}
}

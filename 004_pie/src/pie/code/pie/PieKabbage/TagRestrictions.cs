/*
 * Same values as PieTagRestrictions: Any 1, Must 2, Not 4, and no member at 0.
 */
namespace pie.code.pie.PieKabbage
{
	public enum TagRestrictions
	{
		Any = 1,
		Must = 2,
		Not = 4
	}
}

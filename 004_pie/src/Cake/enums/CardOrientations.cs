/*
 * Card orientation choices; UNSET is -1, so default(CardOrientations) is None (0), not UNSET.
 */
namespace Cake.enums
{
	public enum CardOrientations
	{
		None,
		Inverted,
		UNSET = -1
	}
}

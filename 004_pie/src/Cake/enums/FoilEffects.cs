/*
 * Foil effect styles from None (0) to Squares (10); UNSET (-1) is a separate member from None.
 */
namespace Cake.enums
{
	public enum FoilEffects
	{
		None,
		Cosmos,
		Galaxy,
		Rainbow,
		Cracked_Ice,
		Lithograph,
		Tinsel,
		FlatSilver,
		Etched,
		AngledPillars,
		Squares,
		UNSET = -1
	}
}

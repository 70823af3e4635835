/*
 * Foil mask kinds; None is 0 and the default, while UNSET is -1.
 */
namespace Cake.enums
{
	public enum FoilMasks
	{
		None,
		Holo,
		Reverse,
		Thatch,
		Etched,
		UNSET = -1
	}
}

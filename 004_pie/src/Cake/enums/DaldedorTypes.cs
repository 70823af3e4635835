/*
 * Type values numbered implicitly from NoColor (0) to Herbal (13); UNSET sits at -1, outside that
 * range.
 */
namespace Cake.enums
{
	public enum DaldedorTypes
	{
		NoColor,
		Colorless,
		Darkness,
		Dragon,
		Fairy,
		Fighting,
		Fire,
		Grass,
		Lightning,
		Metal,
		Psychic,
		Water,
		Strong,
		Herbal,
		UNSET = -1
	}
}

/*
 * Rarity values numbered implicitly from Common (0) to BreakRare (19); inserting a member
 * renumbers every later one.
 */
namespace Cake.enums
{
	public enum Rarities
	{
		Common,
		Uncommon,
		Rare,
		RareHolo,
		RareHoloEX,
		RareHoloGX,
		RarePrime,
		Legendary,
		Ace,
		RareUltra,
		RareSecret,
		RareRainbow,
		DisplayNone,
		medium,
		PromoExclusive,
		Token,
		ExtraRare,
		VeryRare,
		Unassigned,
		BreakRare,
		UNSET = -1
	}
}

/*
 * Distinct power-of-two values, so a mask can hold several, e.g. Draw | Discard is 6; without
 * [Flags], ToString of 6 prints the number.
 */
namespace pie.code.pie.PieKabbage
{
	public enum PieSequenceTags
	{
		Attack = 1,
		Draw = 2,
		Discard = 4,
		Reveal = 8
	}
}

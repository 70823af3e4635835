/*
 * Card layout modes; Vertical is 0, the default. A separate type from the trainerChallenge Mode
 * enum.
 */
namespace pie.card.layout
{
	public enum Mode
	{
		Vertical,
		Diagonal,
		Hide
	}
}

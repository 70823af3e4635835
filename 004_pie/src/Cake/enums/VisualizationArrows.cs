/*
 * Arrow styles None (0) to Negative (3), plus UNSET at -1.
 */
namespace Cake.enums
{
	public enum VisualizationArrows
	{
		None,
		Neutral,
		Positive,
		Negative,
		UNSET = -1
	}
}

/*
 * Phase values StartGamePhase (0) through BetweenTurnsPhase (2); UNSET is -1, so a zeroed field
 * reads StartGamePhase.
 */
namespace Cake.enums
{
	public enum Phases
	{
		StartGamePhase,
		ActionPhase,
		BetweenTurnsPhase,
		UNSET = -1
	}
}

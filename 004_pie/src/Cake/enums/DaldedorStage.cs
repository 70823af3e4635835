/*
 * Card stage values numbered 0 (Basic) to 6 (Break); UNSET is -1, so a zeroed value reads Basic.
 */
namespace Cake.enums
{
	public enum DaldedorStage
	{
		Basic,
		Stage1,
		Stage2,
		Restored,
		LevelUp,
		Legend,
		Break,
		UNSET = -1
	}
}

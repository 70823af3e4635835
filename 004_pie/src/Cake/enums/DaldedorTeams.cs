/*
 * Team values TeamPlasma (0) to HyperGear (2); default is TeamPlasma, since UNSET is -1.
 */
namespace Cake.enums
{
	public enum DaldedorTeams
	{
		TeamPlasma,
		TeamFlare,
		HyperGear,
		UNSET = -1
	}
}

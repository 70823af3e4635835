/*
 * Trainer card kinds, Item (0) to Trainer (6); default is Item, not UNSET (-1).
 */
namespace Cake.enums
{
	public enum TrainerTypes
	{
		Item,
		Stadium,
		Supporter,
		TechnicalMachine,
		DaldedorTool,
		DaldedorToolF,
		Trainer,
		UNSET = -1
	}
}

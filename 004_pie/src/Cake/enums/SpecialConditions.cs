/*
 * Condition values Asleep (0) to Poisoned (4); UNSET is -1, so the default is Asleep.
 */
namespace Cake.enums
{
	public enum SpecialConditions
	{
		Asleep,
		Burned,
		Confused,
		Paralyzed,
		Poisoned,
		UNSET = -1
	}
}

/*
 * Suppression values numbered implicitly, one per member, from CannotActivateAbilities (0) to
 * KilledOnDamage (42), with UNSET at -1. They are sequential, not bit flags: OR-ing
 * CannotActivatePokeAbilities (1) with CannotActivatePokeBodies (2) gives 3, which is
 * CannotActivatePokePowers. Inserting a member anywhere renumbers every later one; CannotAttack is
 * 6 only because six members precede it.
 */
namespace Cake.enums
{
	public enum SuppressEffects
	{
		CannotActivateAbilities,
		CannotActivatePokeAbilities,
		CannotActivatePokeBodies,
		CannotActivatePokePowers,
		OverrideCanActivatePokeAbilities,
		OverrideCanActivatePokeBodies,
		CannotAttack,
		CannotBeHarmed,
		CannotDealDamage,
		CannotDrawWhenTurnStarts,
		CannotEvolve,
		CannotEvolveFromAbilities,
		CannotEvolveFromHand,
		CannotHeal,
		CannotModifyDamageTargetingOthers,
		CannotModifyDamageTargetingSelf,
		CannotPlayAceSpec,
		CannotPlayEnergy,
		CannotPlayBasicEnergy,
		CannotPlaySpecialEnergy,
		CannotPlayItemCards,
		CannotPlayStadiumCards,
		CannotPlaySupporterCards,
		CannotPlayTrainerItemCards,
		CannotRetreat,
		CannotUseVictoryStar,
		CanOnlyBeDamaged,
		CanOnlyDealDamage,
		DoNotPayToAttack,
		ExpShareExhausted,
		ImmuneToSpecialConditions,
		CannotBeConfused,
		CannotBePoisoned,
		CannotBeAsleep,
		CannotBeBurned,
		CannotBeParalyzed,
		ImmuneToAttackDamage,
		ImmuneToAttackEffects,
		MaxBenchSizeSetTo4,
		CannotPlayDaldedorToolCardsSelf,
		CannotReflipCoins,
		TurnContinuesOnMegaEvolution,
		KilledOnDamage,
		UNSET = -1
	}
}

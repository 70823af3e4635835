using solnerex.core.attributes;
using solnerex.core.match;

namespace solnerex.core.abilities
{
	/// <summary>
	/// The factory the abilities source is handed: one AbilityComponent an ability.
	/// </summary>
	public class AbilityFactory : IAbilityFactory
	{
		public AbilityComponent Create(AbilityID abilityID, ReadOnlyAttributes attributes)
		{
			return new AbilityComponent(abilityID, attributes);
		}
	}
}

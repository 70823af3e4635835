using solnerex.core.attributes;
using solnerex.core.data.composition;
using solnerex.core.match;

namespace solnerex.core.abilities
{
	/// <summary>
	/// One ability of the catalogue and its attributes.
	/// </summary>
	public class AbilityComponent : DataComponent
	{
		public readonly AbilityID AbilityID;
		public readonly ReadOnlyAttributes Attributes;

		public AbilityComponent(AbilityID abilityID, ReadOnlyAttributes attributes)
		{
			AbilityID = abilityID;
			Attributes = attributes;
		}
	}
}

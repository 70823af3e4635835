using solnerex.core.attributes;
using solnerex.core.match;

namespace solnerex.core.abilities
{
	/// <summary>
	/// Builds the component for an ability the server sent.
	/// </summary>
	public interface IAbilityFactory
	{
		AbilityComponent Create(AbilityID abilityID, ReadOnlyAttributes attributes);
	}
}

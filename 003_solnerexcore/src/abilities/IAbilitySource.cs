using solnerex.core.data.async;
using solnerex.core.match;

namespace solnerex.core.abilities
{
	/// <summary>
	/// The ability catalogue by id, fetched on Request.
	/// </summary>
	public interface IAbilitySource : IAsyncData<ReadOnlyDictionary<AbilityID, AbilityComponent>>, IAbilityFactory, IVersionedModel
	{
	}
}

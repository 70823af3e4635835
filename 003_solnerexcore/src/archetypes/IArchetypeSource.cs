/*
 * Versioned async archetype provider that can also create components, exposing all of them by ID.
 */
using solnerex.core.data.async;

namespace solnerex.core.archetypes
{
  public interface IArchetypeSource : IVersionedModel, IAsyncData, IArchetypeFactory
  {
    ReadOnlyDictionary<ArchetypeID, ArchetypeComponent> All { get; }
  }
}

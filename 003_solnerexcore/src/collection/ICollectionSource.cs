/*
 * Versioned per-archetype card-count lookup, with an Initialized flag and a Request call.
 */
using solnerex.core.archetypes;

namespace solnerex.core.collection
{
  public interface ICollectionSource : IVersionedModel
  {
    bool Initialized { get; }
    ReadOnlyDictionary<ArchetypeID, CardCount> CardCounts { get; }

    void Request();
  }
}

/*
 * Holds a draft's previously picked archetype IDs as a read-only list. It can be built from the
 * serialized pairs, keeping only the first item of each pair, or from any sequence of IDs.
 */
using solnerex.core.archetypes;
using solnerex.core.draft.serialization;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace solnerex.core.draft
{
    public class DraftCollectionInfo
    {
        public readonly ReadOnlyCollection<ArchetypeID> PreviousPicks;

        public DraftCollectionInfo(SerializableDraftCollectionInfo serializable)
            : this(serializable.PreviousPicks.Select(twople => twople.Item1)) { }

        public DraftCollectionInfo(IEnumerable<ArchetypeID> previousPicks)
        {
            // Copying into a new List means later changes to the source sequence do not reach
            // PreviousPicks.
            PreviousPicks = new List<ArchetypeID>(previousPicks).AsReadOnly();
        }
    }
}

/*
 * Serialized previous picks, stored as pairs; DraftCollectionInfo keeps only the archetype ID from
 * each pair.
 */
using solnerex.core.archetypes;
using JsonFx.Json;
using System;

namespace solnerex.core.draft.serialization
{
    public class SerializableDraftCollectionInfo
    {
        [JsonName("previousPicks")]
        public Tuple<ArchetypeID, bool>[] PreviousPicks;
    }
}

/*
 * Abstract base for a user's draft state, marked for type hinting on "name"; it holds the current
 * sub-state and the picks made so far.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.draft.serialization
{
    [TypeHinting("name")]
    public abstract class DraftUserState
    {
        [JsonName("currentSubState")]
        public DraftSubState CurrentSubState;

        [JsonName("collection")]
        public SerializableDraftCollectionInfo Collection;
    }
}

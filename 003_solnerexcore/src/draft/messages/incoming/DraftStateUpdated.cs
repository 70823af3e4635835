/*
 * Incoming server message with the new user state for one draft entry, which WargDraftSource
 * passes to DraftProvider.
 */
using core.data.JSON;
using solnerex.core.draft.serialization;
using JsonFx.Json;

namespace solnerex.core.draft.messages.incoming
{
    [SolnerexJsonMessage(false)]
    public class DraftStateUpdated : NetworkMessageEvent
    {
        [JsonName("instanceID")]
        public DraftEntryID InstanceID;

        [JsonName("state")]
        public DraftUserState State;
    }
}

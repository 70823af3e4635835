/*
 * Incoming server message that maps each active draft entry ID to that user's current draft state.
 */
using solnerex.core.draft.serialization;
using JsonFx.Json;
using System.Collections.Generic;
using core.data.JSON;

namespace solnerex.core.draft.messages.incoming
{
    [SolnerexJsonMessage(false)]
    public class ActiveDrafts : NetworkMessageEvent
    {
        [JsonName("states")]
        public Dictionary<DraftEntryID, DraftUserState> States;
    }
}

/*
 * Incoming message removing the timer with the given id from the table.
 */
using core.data.JSON;
using solnerex.core.ids;
using JsonFx.Json;

namespace solnerex.core.timers.messages.incoming {
    [SolnerexJsonMessage(false)]
    public class DeleteTimer : NetworkMessageEvent {
        [JsonName("id")] public TimerID ID = default(TimerID);
    }
}

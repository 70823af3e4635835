/*
 * Incoming message adding additionalTime milliseconds to the timer named by id.
 */
using core.data.JSON;
using solnerex.core.ids;
using JsonFx.Json;

namespace solnerex.core.timers.messages.incoming {
    [SolnerexJsonMessage(false)]
    public class AddDuration : NetworkMessageEvent {
        [JsonName("id")] public TimerID ID;
        [JsonName("additionalTime")] public long AdditionalTime;
    }
}

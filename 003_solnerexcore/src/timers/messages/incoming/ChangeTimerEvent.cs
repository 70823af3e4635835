/*
 * Incoming message setting the remaining time of one named event on the timer with the given id.
 */
using core.data.JSON;
using solnerex.core.ids;
using JsonFx.Json;

namespace solnerex.core.timers.messages.incoming {
    [SolnerexJsonMessage(false)]
    public class ChangeTimerEvent : NetworkMessageEvent {
        [JsonName("id")] public TimerID ID;
        [JsonName("name")] public string EventName;
        [JsonName("remainingTime")] public long Remaining;
    }
}

/*
 * Incoming message changing a timer's rate from timestamp onward; the value accrued up to
 * timestamp is kept at the old rate.
 */
using core.data.JSON;
using solnerex.core.ids;
using solnerex.core.wargServer;
using JsonFx.Json;

namespace solnerex.core.timers.messages.incoming {
    [SolnerexJsonMessage(false)]
    public class SetRate : NetworkMessageEvent {
        [JsonName("id")] public TimerID ID;
        [JsonName("rate")] public long Rate;
        [JsonName("timestamp")] public WargTime Timestamp;
    }
}

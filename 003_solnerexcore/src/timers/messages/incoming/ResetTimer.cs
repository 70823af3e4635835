/*
 * Incoming message replacing a timer's whole state; its JSON key matches CreateTimer's.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.timers.messages.incoming {
    [SolnerexJsonMessage(false)]
    public class ResetTimer : NetworkMessageEvent {
        [JsonName("newTimer")] public SerializableTimer Timer;
    }
}

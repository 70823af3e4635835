/*
 * Incoming message carrying the full state of a timer to add.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.timers.messages.incoming {
    [SolnerexJsonMessage(false)]
    public class CreateTimer : NetworkMessageEvent {
        [JsonName("newTimer")] public SerializableTimer NewTimer;
    }
}

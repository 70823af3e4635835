using JsonFx.Json;

namespace solnerex.core.timers {
    /// <summary>
    /// A named mark on a timer as the server sends it, with its remaining time.
    /// </summary>
    public class SerializableTimerEvent {
        [JsonName("name")] public string name;
        [JsonName("remainingTime")] public long remainingTime;
    }
}

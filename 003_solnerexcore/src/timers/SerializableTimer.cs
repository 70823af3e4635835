using System.Collections.Generic;
using JsonFx.Json;
using solnerex.core.wargServer;

namespace solnerex.core.timers {
    /// <summary>
    /// A timer's full state as the server sends it; durations in milliseconds, ChangeRate in
    /// milliseconds of timer value per second.
    /// </summary>
    public class SerializableTimer {
        [JsonName("id")] public TimerID ID;
        [JsonName("lastModified")] public WargTime LastModified;
        [JsonName("changeRate")] public long ChangeRate;
        [JsonName("initialDuration")] public long InitialDuration;
        [JsonName("maxDuration")] public long MaxDuration;
        [JsonName("events")] public IEnumerable<SerializableTimerEvent> Events = new SerializableTimerEvent[0];
    }
}

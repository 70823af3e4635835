using System.Collections.Generic;
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.switchboard.messages {
    /// <summary>
    /// The server's full list of open and closed features.
    /// </summary>
    [SolnerexJsonMessage(false)]
    public class AllFeatureStatuses_v2 : NetworkMessageEvent {
        [JsonName("open")] public IEnumerable<Feature> Open = new Feature[0];
        [JsonName("closed")] public IEnumerable<Feature> Closed = new Feature[0];
    }
}

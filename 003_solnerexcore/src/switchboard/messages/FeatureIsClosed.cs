using core.data.JSON;
using JsonFx.Json;
using UnityEngine;

namespace solnerex.core.switchboard.messages {
    /// <summary>
    /// The server reports one feature closed on the given platform.
    /// </summary>
    [SolnerexJsonMessage(false)]
    public class FeatureIsClosed : NetworkMessageEvent {
        [JsonName("feature")] public Feature Feature;
        [JsonName("platform")] public RuntimePlatform Platform;
    }
}

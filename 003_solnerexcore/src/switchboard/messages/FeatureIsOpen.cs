using core.data.JSON;
using JsonFx.Json;
using UnityEngine;

namespace solnerex.core.switchboard.messages {
    /// <summary>
    /// The server reports one feature open on the given platform.
    /// </summary>
    [SolnerexJsonMessage(false)]
    public class FeatureIsOpen : NetworkMessageEvent {
        [JsonName("feature")] public Feature Feature;
        [JsonName("platform")] public RuntimePlatform Platform;
    }
}

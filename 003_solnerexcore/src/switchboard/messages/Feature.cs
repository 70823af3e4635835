using JsonFx.Json;

namespace solnerex.core.switchboard.messages {
    /// <summary>
    /// Names one feature in the switchboard messages.
    /// </summary>
    public class Feature {
        [JsonName("featureName")] public string FeatureName;
    }
}

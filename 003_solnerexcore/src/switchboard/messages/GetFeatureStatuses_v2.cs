namespace solnerex.core.switchboard.messages {
    /// <summary>
    /// Outgoing request for AllFeatureStatuses_v2.
    /// </summary>
    public class GetFeatureStatuses_v2 {
    }
}

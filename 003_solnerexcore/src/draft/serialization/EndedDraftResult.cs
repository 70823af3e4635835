namespace solnerex.core.draft.serialization
{
    /// <summary>
    /// The result of a draft that has ended, read when "name" names this class.
    /// </summary>
    public class EndedDraftResult : DraftResult
    {
    }
}

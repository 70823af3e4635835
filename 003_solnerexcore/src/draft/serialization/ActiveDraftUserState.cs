namespace solnerex.core.draft.serialization
{
    /// <summary>
    /// The user's state in a draft that is still running, read when "name" names this class.
    /// </summary>
    public class ActiveDraftUserState : DraftUserState
    {
    }
}

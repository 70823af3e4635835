namespace solnerex.core.draft.serialization
{
    /// <summary>
    /// The step a draft is at, inside its user state.
    /// </summary>
    public class DraftSubState
    {
    }
}

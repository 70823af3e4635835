/*
 * Empty outgoing message that asks the server for all active drafts.
 */
using core.data.JSON;

namespace solnerex.core.draft.messages.outgoing
{
    [SolnerexJsonMessage(false)]
    public class GetActiveDrafts { }
}

/*
 * Abstract base for draft results, marked for type hinting on the "name" field.
 */
using core.data.JSON;

namespace solnerex.core.draft.serialization
{
    [TypeHinting("name")]
    public abstract class DraftResult { }
}

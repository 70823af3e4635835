using solnerex.core.ids;

namespace solnerex.core.draft
{
	/// <summary>
	/// Identifies a draft entry.
	/// </summary>
	public sealed class DraftEntryID : TypedID
	{
		public DraftEntryID(string value) : base(value)
		{
		}
	}
}

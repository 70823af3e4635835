using solnerex.core.ids;

namespace solnerex.core.deck
{
	/// <summary>
	/// Identifies a deck.
	/// </summary>
	public sealed class DeckID : TypedID
	{
		public DeckID(string value) : base(value)
		{
		}
	}
}

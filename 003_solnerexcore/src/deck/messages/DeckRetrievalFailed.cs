using core.data.JSON;

namespace solnerex.core.deck.messages
{
	/// <summary>
	/// The server could not read the deck list.
	/// </summary>
	[SolnerexJsonMessage(false)]
	public class DeckRetrievalFailed : NetworkMessageEvent
	{
	}
}

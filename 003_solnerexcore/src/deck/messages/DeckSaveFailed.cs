/*
 * Incoming server message reporting that saving the deck with DeckID failed.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.deck.messages
{
	[SolnerexJsonMessage(false)]
	public class DeckSaveFailed : NetworkMessageEvent
	{
        [JsonName("deckID")]
        public DeckID DeckID;

		public DeckSaveFailed()
		{}
	}
}

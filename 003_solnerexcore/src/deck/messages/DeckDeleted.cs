/*
 * Incoming server message confirming that the deck with DeckID was deleted.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.deck.messages
{
	[SolnerexJsonMessage(false)]
	public class DeckDeleted : NetworkMessageEvent
	{
        [JsonName("deckID")]
        public DeckID DeckID;

		public DeckDeleted()
		{}
	}
}

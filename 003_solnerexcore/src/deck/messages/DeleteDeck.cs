/*
 * Outgoing request, serialized with a deckID field, asking the server to delete one deck.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.deck.messages
{
	[SolnerexJsonMessage(false)]
	public class DeleteDeck
	{
        [JsonName("deckID")]
        public DeckID DeckID;

		public DeleteDeck(DeckID deckID)
		{
            this.DeckID = deckID;
		}
	}
}

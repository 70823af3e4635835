/*
 * Incoming server message reporting that deleting the deck with DeckID failed.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.deck.messages
{
	[SolnerexJsonMessage(false)]
	public class DeleteDeckFailed : NetworkMessageEvent
	{
        [JsonName("deckID")]
        public DeckID DeckID;

		public DeleteDeckFailed()
		{}
	}
}

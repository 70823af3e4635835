/*
 * Incoming server reply to a save, carrying the deck ID, the saved deck and its validation
 * results.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.deck.messages
{
	[SolnerexJsonMessage(false)]
	public class DeckSaved : NetworkMessageEvent
	{
        [JsonName("deckID")]
        public DeckID DeckID;

        [JsonName("deck")]
        public SerializableDeck Deck;

        [JsonName("validationResults")]
        public DeckValidationResult[] Validation;


		public DeckSaved()
		{}
	}
}

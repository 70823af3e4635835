/*
 * Incoming server message carrying a deck's ID together with its saved attributes.
 */
using solnerex.core.attributes;
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.deck.messages
{
	[SolnerexJsonMessage(false)]
	public class DeckPropertiesSaved : NetworkMessageEvent
	{
        [JsonName("deckID")]
        public DeckID DeckID;

        [JsonName("attributes")]
        public MutableAttributes Attributes;

		public DeckPropertiesSaved()
		{}
	}
}

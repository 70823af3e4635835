/*
 * Incoming server message carrying the array of decks stored online.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.deck.messages
{
	[SolnerexJsonMessage(false)]
	public class OnlineDecksFound : NetworkMessageEvent
	{
        [JsonName("decks")]
        public SerializableDeck[] Decks;

		public OnlineDecksFound()
		{}
	}
}

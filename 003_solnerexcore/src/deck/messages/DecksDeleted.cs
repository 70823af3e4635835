/*
 * Incoming server message listing the IDs of several decks that were deleted.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.deck.messages
{
	[SolnerexJsonMessage(false)]
	public class DecksDeleted : NetworkMessageEvent
	{
        [JsonName("deckIDs")]
        public DeckID[] DeckIDs;

		public DecksDeleted()
		{}
	}
}

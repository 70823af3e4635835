using solnerex.core.attributes;
using JsonFx.Json;

namespace solnerex.core.deck
{
	/// <summary>
	/// A deck as the server stores it. A deck not yet saved has no DeckID.
	/// </summary>
	public class SerializableDeck
	{
        [JsonName("deckID")]
        public DeckID DeckID;

        [JsonName("attributes")]
        public MutableAttributes Attributes;
	}
}

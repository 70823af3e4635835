using JsonFx.Json;
using solnerex.core.deck;

namespace solnerex.core
{
	/// <summary>
	/// Requests about the player's cards; each is written under its class name.
	/// </summary>
	public static class ArchetypeCommands
	{
		public class SaveDeck
		{
			[JsonName("deck")]
			public SerializableDeck Deck;

			public SaveDeck(SerializableDeck deck)
			{
				Deck = deck;
			}
		}
	}
}

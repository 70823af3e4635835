using JsonFx.Json;
using solnerex.core.deck;

namespace solnerex.core
{
	/// <summary>
	/// Requests about the player's cards; each is written under its class name.
	/// </summary>
	public static class ArchetypeCommands
	{
		public class GetProtobufAllArchetypesList
		{
			/// <summary>
			/// The cached list's checksum; null when there is no cache.
			/// </summary>
			[JsonName("checksum")]
			public string Checksum;

			public GetProtobufAllArchetypesList(string checksum)
			{
				Checksum = checksum;
			}
		}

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

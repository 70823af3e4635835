using System.Collections.Generic;
using System.Linq;
using solnerex.core.deck;

/// <summary>
/// The player's decks of a deck source, registered as "decks".
/// </summary>
public class DeckModel : SOLNEREXModel
{
	private readonly IDeckSource decks;

	public DeckModel(IDeckSource decks) : base("decks")
	{
		this.decks = decks;
	}

	public Dictionary<DeckID, Deck> allDecks
	{
		get { return decks.All.ToDictionary(entry => entry.Key, entry => new Deck(entry.Value)); }
	}
}

using solnerex.core.attributes;
using solnerex.core.deck;

/// <summary>
/// One of the player's decks, seen through its DeckComponent.
/// </summary>
public class Deck
{
	private readonly DeckComponent deck;

	public Deck(DeckComponent deck)
	{
		this.deck = deck;
	}

	public MutableAttributes Attributes
	{
		get { return deck.Attributes; }
	}
}

namespace solnerex.core.deck
{
    /// <summary>
    /// The factory the decks source is handed: one DeckComponent a deck.
    /// </summary>
    public class DeckFactory : IDeckFactory
    {
        public DeckComponent Create(SerializableDeck deck)
        {
            return new DeckComponent(deck);
        }
    }
}

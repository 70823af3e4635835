namespace solnerex.core.deck
{
    /// <summary>
    /// Builds the component for a deck the server sent.
    /// </summary>
    public interface IDeckFactory
    {
        DeckComponent Create(SerializableDeck deck);
    }
}

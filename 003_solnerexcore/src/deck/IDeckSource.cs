namespace solnerex.core.deck
{
    /// <summary>
    /// The player's decks by id.
    /// </summary>
    public interface IDeckSource
    {
        ReadOnlyDictionary<DeckID, DeckComponent> All { get; }
    }
}

namespace solnerex.core.deck
{
	/// <summary>
	/// One finding of the server's check of a saved deck.
	/// </summary>
	public class DeckValidationResult
	{
	}
}

namespace solnerex.core.match.selection.messages
{
	/// <summary>
	/// A selection step of a game.
	/// </summary>
	public class SelectionMessage : IGameMessage
	{
	}
}

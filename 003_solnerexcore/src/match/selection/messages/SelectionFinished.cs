namespace solnerex.core.match.selection.messages
{
	/// <summary>
	/// Ends a selection of a game.
	/// </summary>
	public class SelectionFinished : IGameMessage
	{
	}
}

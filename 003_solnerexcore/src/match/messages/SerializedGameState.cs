namespace solnerex.core.match.messages
{
	/// <summary>
	/// The whole state of a game, from which a selection model starts.
	/// </summary>
	public class SerializedGameState : IGameMessage
	{
	}
}

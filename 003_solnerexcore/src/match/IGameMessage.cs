namespace solnerex.core.match
{
	/// <summary>
	/// Marks a message that belongs to a game and goes through the match queues.
	/// </summary>
	public interface IGameMessage
	{
	}
}

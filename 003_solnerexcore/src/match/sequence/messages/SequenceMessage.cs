namespace solnerex.core.match.sequence.messages
{
	/// <summary>
	/// Wraps a game message that belongs to a sequence.
	/// </summary>
	public class SequenceMessage : IGameMessage
	{
		public IGameMessage Msg;
	}
}

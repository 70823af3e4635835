namespace solnerex.core.match.sequence.messages
{
	/// <summary>
	/// Opens the sequence of the given Name.
	/// </summary>
	public class StartSequence : IGameMessage
	{
		public string Name;
	}
}

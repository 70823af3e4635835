namespace solnerex.core.match.sequence
{
	/// <summary>
	/// One element of a game's sequence.
	/// </summary>
	public class SequenceElement
	{
	}
}

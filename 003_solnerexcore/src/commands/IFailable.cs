namespace solnerex.core.commands
{
	/// <summary>
	/// An operation that reports its outcome once Completed.
	/// </summary>
	public interface IFailable
	{
		ErrorInfo Status();

		bool Completed { get; }
	}
}

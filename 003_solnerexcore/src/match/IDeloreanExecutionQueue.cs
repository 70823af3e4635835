namespace solnerex.core.match
{
	/// <summary>
	/// Takes game messages one at a time; Blocking while it cannot take the next.
	/// </summary>
	public interface IDeloreanExecutionQueue
	{
		bool Blocking { get; }

		void Enqueue(IGameMessage message);

		void Enqueue(IGameMessage message, out ErrorInfo error);
	}
}

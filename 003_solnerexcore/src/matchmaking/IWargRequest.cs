namespace solnerex.core.matchmaking
{
	/// <summary>
	/// Marks a request the client writes to the server.
	/// </summary>
	public interface IWargRequest
	{
	}
}

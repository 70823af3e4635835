namespace solnerex.core.data.async
{
	/// <summary>
	/// Data that arrives later: Request starts the fetch, Initialized tells when it is there.
	/// </summary>
	public interface IAsyncData
	{
		bool Initialized { get; }

		void Request();
	}

	/// <summary>
	/// Async data with its content.
	/// </summary>
	public interface IAsyncData<T> : IAsyncData
	{
		T Data { get; }
	}
}

namespace solnerex.core.errorInfo
{
	/// <summary>
	/// Receives the outcome of an operation that can fail.
	/// </summary>
	public interface IHandleErrorInfo
	{
		void Handle(ErrorInfo info);
	}
}

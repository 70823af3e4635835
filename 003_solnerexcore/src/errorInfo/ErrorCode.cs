namespace solnerex.core.errorInfo
{
	/// <summary>
	/// Error codes shared by several areas.
	/// </summary>
	public static class ErrorCode
	{
		public const int SERVER_COMMUNICATION = 1000000;
	}
}

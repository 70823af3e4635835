using System;

namespace solnerex.core
{
	/// <summary>
	/// Outcome of an operation: NONE, or a failure code and the exception behind it, if any.
	/// </summary>
	public struct ErrorInfo
	{
		public static readonly ErrorInfo NONE = new ErrorInfo();

		public int Code;
		public Exception Exception;

		public bool Succeeded
		{
			get { return Code == 0 && Exception == null; }
		}

		public static explicit operator ErrorInfo(int code)
		{
			return new ErrorInfo { Code = code };
		}

		public override string ToString()
		{
			return "ErrorInfo " + Code + (Exception == null ? "" : ": " + Exception.Message);
		}
	}
}

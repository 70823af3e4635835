using UnityEngine;

namespace solnerex.core.errorInfo
{
	/// <summary>
	/// Logs each failure it is handed and ignores successes.
	/// </summary>
	public class ErrorLogger : IHandleErrorInfo
	{
		public void Handle(ErrorInfo info)
		{
			if (!info.Succeeded)
			{
				Debug.LogError(info.ToString());
			}
		}
	}
}

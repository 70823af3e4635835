using System.Collections.Generic;
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.networking.wargServer.messages.outgoing
{
	/// <summary>
	/// Reports a client-side error to the server: where it happened, what, and its details.
	/// </summary>
	[SolnerexJsonMessage(false)]
	public class LogClientError
	{
		[JsonName("context")]
		public string Context;

		[JsonName("message")]
		public string Message;

		[JsonName("data")]
		public Dictionary<string, string> Data;

		[JsonName("fatal")]
		public bool Fatal;

		public LogClientError(string context, string message, Dictionary<string, string> data, bool fatal)
		{
			Context = context;
			Message = message;
			Data = data;
			Fatal = fatal;
		}
	}
}

using JsonFx.Json;
using solnerex.core.account;

namespace solnerex.core.chat.serialization
{
	/// <summary>
	/// A chat user as the server sends it: the account and the name shown.
	/// </summary>
	public class ChatUserInfo
	{
		[JsonName("accountID")]
		public AccountID AccountID;

		[JsonName("displayName")]
		public string DisplayName;
	}
}

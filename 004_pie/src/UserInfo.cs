using JsonFx.Json;
using core.data.JSON;
using solnerex.core.account;

/// <summary>
/// The signed-in account as the server sends it: its id and what it may do.
/// </summary>
[SolnerexJsonMessage(false)]
public class UserInfo : NetworkMessageEvent
{
	[JsonName("accountID")]
	public AccountID accountID;

	[JsonName("canChat")]
	public bool canChat;

	[JsonName("canTrade")]
	public bool canTrade;

	[JsonName("isDeviceIDAccount")]
	public bool isDeviceIDAccount;

	[JsonName("isInClientAuth")]
	public bool isInClientAuth;
}

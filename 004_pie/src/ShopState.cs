/*
 * Carries the server's three shop flags, read from JSON by their camel-case names into same-named
 * public fields.
 */
using JsonFx.Json;
using core.data.JSON;

/// <summary>
/// The server's shop switches.
/// </summary>
[SolnerexJsonMessage(false)]
public class ShopState : NetworkMessageEvent
{
	[JsonName("shopEnabled")]
	public bool shopEnabled;

	[JsonName("codeRedemptionHidden")]
	public bool codeRedemptionHidden;

	[JsonName("codeRedemptionEnabled")]
	public bool codeRedemptionEnabled;
}

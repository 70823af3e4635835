/*
 * Four server message shapes for code redemption: validation success with candidate product IDs
 * and coupon group, validation failure, redemption failure with a localizable reason, and the
 * redemption notification.
 */
using JsonFx.Json;
using core.data.JSON;
using solnerex.core.localization;

[SolnerexJsonMessage(false)]
public class CodeIsValid : NetworkMessageEvent
{
	[JsonName("code")]
	public string code;

	[JsonName("products")]
	public string[] products;

	[JsonName("couponGroup")]
	public string couponGroup;
}

[SolnerexJsonMessage(false)]
public class InvalidCode : NetworkMessageEvent
{
	[JsonName("code")]
	public string code;

	[JsonName("reason")]
	public string reason;
}

[SolnerexJsonMessage(false)]
public class CodeRedemptionFailure : NetworkMessageEvent
{
	[JsonName("code")]
	public string Code;

	/// <summary>
	/// The JSON key is "reason" but the value is held as LocalizableText, which CodeRedemptionUtil
	/// casts to string.
	/// </summary>
	[JsonName("reason")]
	public LocalizableText Error;
}

[SolnerexJsonMessage(false)]
public class CodeSuccessfullyRedeemed : NetworkNotificationMessage
{
	[JsonName("code")]
	public string Code;
}

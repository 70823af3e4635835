/*
 * Builds command payloads as nested dictionaries: a name plus a value map carrying the code and,
 * for the choice variant, the chosen code and coupon group.
 */
using System.Collections.Generic;

public static class RedeemCodesCommands
{
	public static object ValidateCode(string code)
	{
		return new Dictionary<string, object>()
		{
			{ "name", "ValidateCode"},
			{
				"value", new Dictionary<string, object>()
				{
					{ "code", code }
				}
			}
		};
	}

	public static object RedeemCode(string code)
	{
		return new Dictionary<string, object>()
		{
			{ "name", "RedeemCode"},
			{
				"value", new Dictionary<string, object>()
				{
					{ "code", code }
				}
			}
		};		
	}

	/// <summary>
	/// Carries the choice code and coupon group beside the code, with no null checks.
	/// </summary>
	public static object RedeemCodeWithChoice(string code, string choiceCode, string couponGroup)
	{
		return new Dictionary<string, object>()
		{
			{ "name", "RedeemCodeWithChoice"},
			{
				"value", new Dictionary<string, object>()
				{
					{ "code", code },
					{ "choiceCode", choiceCode },
					{ "couponGroup", couponGroup }
				}
			}
		};
	}
}

// Stands in for the server's promo codes: the data's "codes" are the CodeIsValid answers of the
// known codes (code, products, couponGroup) and "redeemed" lists the codes already spent.
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

public partial class GameServer
{
	/// <summary>
	/// A known code not yet spent is valid; any other is invalid with a reason.
	/// </summary>
	private void OnValidateCode(StreamWriter client, JToken value)
	{
		JToken code = value["code"], held = unspentCode(code);
		if (held != null)
			send(client, "CodeIsValid", held);
		else
			send(client, "InvalidCode", new JObject { { "code", code }, { "reason", "Unknown or already redeemed code" } });
	}

	/// <summary>
	/// Spends a known code once; redeeming it again, or an unknown code, fails.
	/// </summary>
	private void OnRedeemCode(StreamWriter client, JToken value)
	{
		JToken code = value["code"];
		if (unspentCode(code) == null)
		{
			send(client, "CodeRedemptionFailure", new JObject { { "code", code }, { "reason", "Code cannot be redeemed" } });
			return;
		}
		if (Data["redeemed"] == null)
			Data["redeemed"] = new JArray();
		((JArray)Data["redeemed"]).Add(code);
		send(client, "CodeSuccessfullyRedeemed", new JObject { { "code", code } });
	}

	private JToken unspentCode(JToken code)
	{
		if (Data["redeemed"] != null && Data["redeemed"].Any(c => JToken.DeepEquals(c, code)))
			return null;
		return Data["codes"]?.FirstOrDefault(c => JToken.DeepEquals(c["code"], code));
	}
}

using JsonFx.Json;
using core.data.JSON;

/// <summary>
/// The server's trade switch.
/// </summary>
[SolnerexJsonMessage(false)]
public class TradeState : NetworkMessageEvent
{
	[JsonName("tradeEnabled")]
	public bool tradeEnabled;
}

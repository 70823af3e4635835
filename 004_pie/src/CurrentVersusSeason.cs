/*
 * JSON network message that carries the current versus season under the key "versusSeason".
 */
using core.data.JSON;
using JsonFx.Json;

[SolnerexJsonMessage(false)]
public class CurrentVersusSeason : NetworkMessageEvent
{
    [JsonName("versusSeason")]
    public VersusSeason VersusSeason;
}

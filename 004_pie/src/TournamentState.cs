using JsonFx.Json;
using core.data.JSON;

/// <summary>
/// The server's tournament switch.
/// </summary>
[SolnerexJsonMessage(false)]
public class TournamentState : NetworkMessageEvent
{
	[JsonName("tournamentsEnabled")]
	public bool tournamentsEnabled;
}

using JsonFx.Json;

namespace solnerex.core.match
{
	/// <summary>
	/// Base of the messages about one game, which it names by GameID.
	/// </summary>
	public abstract class GameMessage : NetworkMessageEvent, IGameMessage
	{
		[JsonName("gameID")]
		public GameID GameID;
	}
}

/*
 * Outgoing message resigning one game, identified by game ID and game number, both fixed at
 * construction.
 */
namespace solnerex.core.match.messages.outgoing {
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class ResignGame : NetworkMessageEvent {

    [JsonName("gameID")]
    public readonly GameID GameID;

    [JsonName("gameNum")]
    public readonly int GameNum;
    
    public ResignGame(GameID gameID, int gameNum) {
      GameID = gameID;
      GameNum = gameNum;
    }

    /// <summary>
    /// Without a number, game 1 is resigned.
    /// </summary>
    public ResignGame(GameID gameID) : this(gameID, 1) {}
  }
}

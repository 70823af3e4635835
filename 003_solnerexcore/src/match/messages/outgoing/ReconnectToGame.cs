/*
 * Request to reconnect to the game with the given ID; the ID cannot change after construction.
 */
namespace solnerex.core.match.messages.outgoing {
  using core.matchmaking;
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class ReconnectToGame : IWargRequest {

    [JsonName("gameID")]
    public readonly GameID GameID;

    public ReconnectToGame(GameID gameID) {
      GameID = gameID;
    }
  }
}

/*
 * Outgoing message resigning the whole match for a game ID, set once in the constructor.
 */
namespace solnerex.core.match.messages.outgoing {
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class ResignMatch : NetworkMessageEvent {

    [JsonName("gameID")]
    public readonly GameID GameID;

    public ResignMatch(GameID gameID) {
      GameID = gameID;
    }
  }
}

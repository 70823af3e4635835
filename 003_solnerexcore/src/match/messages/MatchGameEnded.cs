/*
 * Game message for the end of one game in a match: winning accounts, losing accounts each mapped
 * to a string, a draw flag and the game number.
 */
namespace solnerex.core.match.messages {
  using System.Collections.Generic;
  using solnerex.core.account;
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class MatchGameEnded : GameMessage {

    [JsonName("winnerList")]
    public List<AccountID> winnerList;
    
    [JsonName("loserMap")]
    public Dictionary<AccountID, string> LoserMap;

    [JsonName("draw")]
    public bool Draw;

    [JsonName("gameNumber")]
    public int GameNumber;

    public MatchGameEnded() {
    }
  }
}

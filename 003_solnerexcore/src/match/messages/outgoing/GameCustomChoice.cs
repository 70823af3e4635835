/*
 * Outgoing game message sending a selection and a counter for a game; the constructor fills the
 * GameID inherited from GameMessage.
 */
namespace solnerex.core.match.messages.outgoing {
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class GameCustomChoice : GameMessage {

    [JsonName("selection")]
    public int Selection;

    [JsonName("counter")]
    public int Counter;

    public GameCustomChoice(GameID gameID, int selection, int counter) {
      this.GameID = gameID;
      this.Selection = selection;
      this.Counter = counter;
    }
  }
}

/*
 * Game message reporting a pause: the account involved, the pause clock value (JSON key
 * pauseClock) and whether the pause was forced.
 */
namespace solnerex.core.match.messages.incoming {
  using solnerex.core.account;
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class GamePaused : GameMessage {

    [JsonName("accountID")]
    public AccountID AccountID;

    [JsonName("pauseClock")]
    public int Clock;

    [JsonName("forcePause")]
    public bool Forced;

    public GamePaused() {
    }
  }
}

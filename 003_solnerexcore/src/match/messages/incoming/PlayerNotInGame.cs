/*
 * Network message with no fields; its type alone carries the meaning.
 */
namespace solnerex.core.match.messages.incoming {
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class PlayerNotInGame : NetworkMessageEvent {
    public PlayerNotInGame() {}
  }
}

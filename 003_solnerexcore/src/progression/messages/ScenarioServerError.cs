/*
 * Server message reporting a scenario error for the given scenario ID.
 */
namespace solnerex.core.progression.messages {
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class ScenarioServerError : NetworkMessageEvent {

    [JsonName("scenarioID")]
    public ScenarioID ScenarioID;

    public ScenarioServerError() {}
  }
}

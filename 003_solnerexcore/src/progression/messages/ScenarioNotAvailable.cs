/*
 * Server message saying a scenario is not available; WargScenariosSource treats it as a
 * communication error.
 */
namespace solnerex.core.progression.messages {
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class ScenarioNotAvailable : NetworkMessageEvent {

    [JsonName("scenarioID")]
    public ScenarioID ScenarioID;

    public ScenarioNotAvailable() {}
  }
}

/*
 * Network message reporting how far a scenario has progressed: not started, in progress or
 * completed.
 */
namespace solnerex.core.progression.messages {
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class ScenarioProgress : NetworkMessageEvent {

    public enum Status {
      NotStarted,
      InProgress,
      Completed
    }

    [JsonName("scenarioID")]
    public ScenarioID ScenarioID;

    [JsonName("progress")]
    public Status Progress;

    public ScenarioProgress() {}
  }
}

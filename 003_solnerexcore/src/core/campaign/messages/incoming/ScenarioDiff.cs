/*
 * Carries a server update to the scenario set: full records for scenarios that became visible,
 * plus ID lists for status changes and for scenarios to drop.
 */
namespace core.campaign.messages.incoming {
  using solnerex.core.progression;
  using data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class ScenarioDiff : NetworkMessageEvent {

    [JsonName("completed")]
    public ScenarioID[] Completed;
    
    [JsonName("available")]
    public ScenarioID[] Available;
    
    [JsonName("unavailable")]
    public ScenarioID[] Unavailable;
    
    [JsonName("invisible")]
    public ScenarioID[] Invisible;
    
    [JsonName("visible")]
    public SerializableScenario[] Visible;

    public ScenarioDiff() {}
  }
}

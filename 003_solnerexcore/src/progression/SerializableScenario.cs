/*
 * Wire form of a scenario, read from JSON by field name or converted from the protobuf Scenario
 * message. The implicit operator lets a protobuf Scenario be used wherever this type is expected,
 * running ConvertFromProtobuf.
 */
namespace solnerex.core.progression {
  using System.Linq;
  using ids;
  using attributes;
  using protobuf;
  using solnerex.Protobuf.Progression;
  using JsonFx.Json;

  [ProtobufCounterpart(typeof(Scenario), false)]
  public class SerializableScenario {
    [JsonName("scenarioID")]
    public ScenarioID ScenarioID;

    [JsonName("attributes")]
    public MutableAttributes Attributes;

    [JsonName("children")]
    public ScenarioID[] Children;

    [JsonName("entryRequirements")]
    public string EntryRequirements;

    [JsonName("completionRequirements")]
    public string CompletionRequirements;

    public SerializableScenario() {}

    public static implicit operator SerializableScenario(Scenario protoMsg) {
      return ConvertFromProtobuf(protoMsg);
    }

    public static SerializableScenario ConvertFromProtobuf(Scenario protoMsg) {
      var ss = new SerializableScenario();

      ss.EntryRequirements = protoMsg.entryRequirements;
      ss.CompletionRequirements = protoMsg.completionRequirements;
      // IDs arrive as protobuf values and are turned into Guids before wrapping; protoMsg must not
      // be null, since its members are read directly.
      ss.ScenarioID = new ScenarioID(protoMsg.scenarioID.ToGuid());
      ss.Attributes = new MutableAttributes(protoMsg.attributes.Select(x => x.ToIAttribute()));
      ss.Children = protoMsg.children.Select(x => new ScenarioID(x.ToGuid())).ToArray();

      return ss;
    }
  }
}

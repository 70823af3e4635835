/*
 * Game message that introduces an entity by ID and name together with its attribute map. ToString
 * prints only the ID and name, leaving the attributes out.
 */
namespace solnerex.core.match.messages {
  using solnerex.core.attributes;
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class EntityIntroduced : GameMessage {

    [JsonName("attributeMap")]
    public MutableAttributes AttributeMap;

    [JsonName("entityID")]
    public EntityID EntityID;

    [JsonName("entityName")]
    public string EntityName;
    
    public EntityIntroduced() {
    }

    public override string ToString() {
      return string.Format("[EntityIntroduced] EntityID: {0}, EntityName: {1}", EntityID, EntityName);
    }
  }
}

/*
 * Game message announcing that an entity was added, naming the account that owns it and its parent
 * entity. ToString prints all three IDs on one line for logs.
 */
namespace solnerex.core.match.messages {
  using attributes;
  using account;
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class EntityAdded : GameMessage {

    [JsonName("entityID")]
    public EntityID EntityID;

    [JsonName("owningPlayerID")]
    public AccountID OwningPlayerID;
    
    [JsonName("parentEntityID")]
    public EntityID ParentEntityID;

    public EntityAdded() {
    }

    public override string ToString() {
      return string.Format("[EntityAdded] EntityID: {0}, OwningPlayerID: {1}, ParentEntityID: {2}",
                           EntityID, OwningPlayerID, ParentEntityID);
    }
  }
}

/*
 * Game message reporting that the entity with the given ID was destroyed; ToString gives a
 * one-line log form.
 */
namespace solnerex.core.match.messages {
  using global::core.data.JSON;
  using JsonFx.Json;

  [SolnerexJsonMessage(false)]
  public class EntityDestroyed : GameMessage {

    [JsonName("entityID")]
    public EntityID EntityID;

    public EntityDestroyed() {
    }

    public override string ToString() {
      return string.Format("[EntityDestroyed] EntityID: {0}", EntityID);
    }
  }
}

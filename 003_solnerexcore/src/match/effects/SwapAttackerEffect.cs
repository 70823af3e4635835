/*
 * Effect payload that replaces one attacking entity with another, giving both entity IDs.
 */
namespace solnerex.core.match.effects {
  using JsonFx.Json;
  using account;
  using global::core.data.JSON;

  [SolnerexJsonEffect]
  public class SwapAttackerEffect : EffectMessage {

    [JsonName("oldAttackerID")]
    public EntityID OldAttackerID;

    [JsonName("newAttackerID")]
    public EntityID NewAttackerID;
  }
}

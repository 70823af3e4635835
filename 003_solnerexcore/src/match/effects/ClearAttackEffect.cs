/*
 * Effect payload naming an attacker, the defenders it targeted and an effect type string, mapped
 * to JSON keys.
 */
namespace solnerex.core.match.effects {
  using JsonFx.Json;
  using account;
  using global::core.data.JSON;

  [SolnerexJsonEffect]
  public class ClearAttackEffect : EffectMessage {

    [JsonName("attackerID")]
    public EntityID AttackerID;

    [JsonName("defenderList")]
    public EntityID[] DefenderList;

    [JsonName("effectType")]
    public string EffectType;
  }
}

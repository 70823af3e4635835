/*
 * Effect message that names the attacking and defending entities, along with an effect type
 * string.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.match.effects
{
    [SolnerexJsonEffect]
    public class AttackEffect : EffectMessage
    {
        [JsonName("attackerID")]
        public EntityID AttackerID;

        [JsonName("defenderID")]
        public EntityID DefenderID;

        [JsonName("effectType")]
        public string EffectType;
    }
}

/*
 * An effect message carrying the entity IDs read from the JSON field "targets".
 */
using JsonFx.Json;
using solnerex.core.match;
using core.data.JSON;

[SolnerexJsonEffect]
public class NonDamagingTargetsEffect: EffectMessage
{
	[JsonName("targets")]
	public EntityID[] targets;
}

/*
 * An effect message type with no fields, registered for JSON through its attribute.
 */
using JsonFx.Json;
using solnerex.core.match;
using core.data.JSON;

[SolnerexJsonEffect]
public class PostActionPhaseEffect: EffectMessage
{
}

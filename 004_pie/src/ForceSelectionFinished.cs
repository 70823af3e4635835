/*
 * A network message event with no fields, marked with SolnerexJsonMessage(false).
 */
using JsonFx.Json;
using core.data.JSON;


[SolnerexJsonMessage(false)]
public class ForceSelectionFinished : NetworkMessageEvent
{
}

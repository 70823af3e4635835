/// <summary>
/// Base of the events models dispatch to their listeners.
/// </summary>
public class SOLNEREXEvent
{
}

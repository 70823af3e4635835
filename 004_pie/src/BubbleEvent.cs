/// <summary>
/// An event meant for the sender's parents as well.
/// </summary>
public class BubbleEvent : SOLNEREXEvent
{
}

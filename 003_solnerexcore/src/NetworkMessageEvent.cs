/// <summary>
/// Base of the messages the server sends. The session reads each one from the wire by its class
/// name and hands it to the listeners of its type and of its base types.
/// </summary>
public class NetworkMessageEvent
{
}

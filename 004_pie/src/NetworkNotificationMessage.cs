/// <summary>
/// A message the server sends to tell the client of something done on its side.
/// </summary>
public class NetworkNotificationMessage : NetworkMessageEvent
{
}

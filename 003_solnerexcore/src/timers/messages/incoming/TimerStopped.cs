/*
 * Incoming network message carrying, under JSON key id, the timer that stopped.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.timers.messages.incoming
{
  [SolnerexJsonMessage(false)]
  public class TimerStopped : NetworkMessageEvent
  {
    [JsonName("id")]
    public TimerID ID;
  }
}

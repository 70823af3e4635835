/*
 * Versioned timer lookup by ID, with an Initialized flag and a Request call.
 */
namespace solnerex.core.timers
{
  public interface ITimerSource : IVersionedModel
  {
    bool Initialized { get; }
    ReadOnlyDictionary<TimerID, Timer> All { get; }
    void Request();
  }
}

/*
 * Model set up from a serialized game state, then fed game messages; Initialized reports setup.
 */
using solnerex.core.match.messages;

namespace solnerex.core.match.delorean
{
  public interface ISelectionModel
  {
    bool Initialized { get; }
    void Initialize(SerializedGameState state);
    void Apply(IGameMessage message);
  }
}

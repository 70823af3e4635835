/*
 * Decides whether a given sequence element counts as a blocker.
 */
using solnerex.core.match.sequence;

namespace solnerex.core.match.delorean
{
  public interface ISequenceBlockage
  {
    bool IsBlocker(SequenceElement sequence);
  }
}

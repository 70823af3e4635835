/*
 * Contract with a single Request call and no result members.
 */
namespace solnerex.core.draft
{
  public interface IDraftSource
  {
    void Request();
  }
}

using solnerex.core.archetypes;

namespace solnerex.core.collection
{
  /// <summary>
  /// Owned copies of one card as the server counts them, split by tradability.
  /// </summary>
  public class CollectionCount
  {
    public ArchetypeID archetypeID;
    public int tradable;
    public int nontradable;
  }
}

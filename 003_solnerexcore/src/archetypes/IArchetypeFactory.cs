using solnerex.core.attributes;

namespace solnerex.core.archetypes
{
  /// <summary>
  /// Builds the ArchetypeComponent for one archetype from its id and attributes.
  /// </summary>
  public interface IArchetypeFactory
  {
    /// <summary>
    /// Given the ArchetypeID and the collection of attributes used on that archetype, create the archetype's ArchetypeComponent.
    /// </summary>
    ArchetypeComponent Create(ArchetypeID archetypeID, MutableAttributes attributes);
  }
}

using JsonFx.Json;
using solnerex.core.archetypes;

namespace solnerex.core.collection
{
  /// <summary>
  /// One copy of a card that enters or leaves the collection.
  /// </summary>
  public class Item
  {
    [JsonName("archetypeID")]
    public ArchetypeID ArchetypeID;

    [JsonName("isTradable")]
    public bool IsTradable;
  }
}

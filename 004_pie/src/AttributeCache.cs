using System;
using System.Linq;
using solnerex.core.archetypes;
using solnerex.core.attributes;
using solnerex.core.data.composition;

/// <summary>
/// Archetype attributes by archetype, read from the Archetypes store.
/// </summary>
public static class AttributeCache
{
	public static readonly Column LocalizedName = new Column("name");
	public static readonly Column IsCard = new Column("isCard");
	public static readonly Column Image = new Column("image");

	/// <summary>
	/// A new composition holding the archetype, so callers may add their own parts.
	/// </summary>
	public static DataComposition CachedViewModel(ArchetypeID archetypeID)
	{
		return new DataComposition(Archetypes.Find().All[archetypeID]);
	}

	/// <summary>
	/// One attribute across the archetypes: its text, translated when it is a string-table key,
	/// or null where it is absent.
	/// </summary>
	public class Column
	{
		private readonly string name;

		public Column(string name)
		{
			this.name = name;
		}

		public bool HasValue(ArchetypeID archetypeID)
		{
			return ValueFor(archetypeID) != null;
		}

		public string ValueFor(Guid guid)
		{
			return ValueFor(new ArchetypeID(guid));
		}

		public string ValueFor(ArchetypeID archetypeID)
		{
			ArchetypeComponent archetype;
			return Archetypes.Find().All.TryGetValue(archetypeID, out archetype) ? ValueIn(archetype.Attributes) : null;
		}

		public string ValueIn(ReadOnlyAttributes attributes)
		{
			IAttribute attribute = attributes.FirstOrDefault(a => a.Name == name);
			return attribute == null ? null : L.LocalizeIfNeeded((string)attribute.Value);
		}
	}
}

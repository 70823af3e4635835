using System.Collections.Generic;
using System.Linq;
using solnerex.core.attributes;
using solnerex.core.data.composition;
using solnerex.core.protobuf;

namespace solnerex.core.archetypes
{
	/// <summary>
	/// One card archetype and its attributes.
	/// </summary>
	public class ArchetypeComponent : VersionedDataComponent
	{
		public readonly ArchetypeID ArchetypeID;
		public readonly MutableAttributes Attributes;

		public ArchetypeComponent(ArchetypeID archetypeID, MutableAttributes attributes)
		{
			ArchetypeID = archetypeID;
			Attributes = attributes;
		}

		/// <summary>
		/// Adds or replaces the server's attributes and keeps the others; attributes kept in a file
		/// are written back.
		/// </summary>
		public void UpdateAttributes(IEnumerable<Protobuf.Attribute> protoAttrs)
		{
			Attributes.UpdateWith(protoAttrs.Select(a => a.ToIAttribute()));
			var stored = Attributes as ProtobufAttributes;
			if (stored != null)
				stored.Save();
			markDirty();
		}

		/// <summary>
		/// Removes every attribute, for an archetype the server dropped.
		/// </summary>
		public void Clear()
		{
			foreach (IAttribute attribute in Attributes.ToList())
				Attributes.Remove(attribute);
			markDirty();
		}
	}
}

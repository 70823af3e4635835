using System;
using solnerex.core.archetypes;
using solnerex.core.attributes;

namespace solnerex.core.account
{
	/// <summary>
	/// An archetype as the game builds it, shown as a card. It is named in this namespace because
	/// CodeRedemptionUtil sees no other; a global Archetype would hide solnerex.Protobuf.Archetype
	/// from the archetype messages.
	/// </summary>
	public class Archetype : ArchetypeComponent, IRenderableCard
	{
		public Archetype(ArchetypeID archetypeID, MutableAttributes attributes) : base(archetypeID, attributes)
		{
		}

		public Guid Guid
		{
			get { return new Guid(ArchetypeID.Value); }
		}

		public string LocalizedName()
		{
			return AttributeCache.LocalizedName.ValueIn(Attributes);
		}
	}
}

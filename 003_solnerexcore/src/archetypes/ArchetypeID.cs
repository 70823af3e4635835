using solnerex.core.ids;

namespace solnerex.core.archetypes
{
	/// <summary>
	/// Identifies a card archetype.
	/// </summary>
	public sealed class ArchetypeID : TypedID
	{
		public ArchetypeID(string value) : base(value)
		{
		}

		public ArchetypeID(System.Guid value) : base(value.ToString())
		{
		}
	}
}

using solnerex.core.ids;

namespace solnerex.core.match
{
	/// <summary>
	/// Identifies an entity of a match.
	/// </summary>
	public sealed class EntityID : TypedID
	{
		public EntityID(string value) : base(value)
		{
		}
	}
}

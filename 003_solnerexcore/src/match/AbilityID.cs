using solnerex.core.ids;

namespace solnerex.core.match
{
	/// <summary>
	/// Identifies an ability.
	/// </summary>
	public sealed class AbilityID : TypedID
	{
		public AbilityID(string value) : base(value)
		{
		}
	}
}

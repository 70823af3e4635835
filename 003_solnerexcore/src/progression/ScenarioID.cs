/*
 * Wraps a scenario identifier as a typed ID, made from a string or a Guid.
 */
using solnerex.core.ids;

namespace solnerex.core.progression
{
	/// <summary>
	/// Identifies a scenario.
	/// </summary>
	public sealed class ScenarioID : TypedID
	{
		public ScenarioID(string value) : base(value)
		{
		}

		/// <summary>
		/// The Guid is stored in its default text form: lowercase hex digits in hyphenated groups.
		/// </summary>
		public ScenarioID(System.Guid value) : base(value.ToString())
		{
		}
	}
}

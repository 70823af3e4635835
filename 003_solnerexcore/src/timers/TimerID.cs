using solnerex.core.ids;

namespace solnerex.core.timers
{
	/// <summary>
	/// Identifies a game timer.
	/// </summary>
	public sealed class TimerID : TypedID
	{
		public TimerID(string value) : base(value)
		{
		}
	}
}

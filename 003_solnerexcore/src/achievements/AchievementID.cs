using solnerex.core.ids;

namespace solnerex.core.achievements
{
	/// <summary>
	/// Identifies an achievement.
	/// </summary>
	public sealed class AchievementID : TypedID
	{
		public AchievementID(string value) : base(value)
		{
		}
	}
}

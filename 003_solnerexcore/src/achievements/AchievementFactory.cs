using solnerex.core.achievements.serialization;

namespace solnerex.core.achievements
{
	/// <summary>
	/// The factory the achievements source is handed: one AchievementComponent an achievement.
	/// </summary>
	public class AchievementFactory : IAchievementFactory
	{
		public AchievementComponent Create(SerializableAchievement achievement)
		{
			return new AchievementComponent(achievement.AchievementID, achievement.Attributes);
		}
	}
}

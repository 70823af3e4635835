using solnerex.core.achievements.serialization;

namespace solnerex.core.achievements
{
	/// <summary>
	/// Builds the component for an achievement the server sent.
	/// </summary>
	public interface IAchievementFactory
	{
		AchievementComponent Create(SerializableAchievement achievement);
	}
}

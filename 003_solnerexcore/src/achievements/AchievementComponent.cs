/*
 * Pairs an achievement's id with its attributes; AchievementFactory builds one from each
 * SerializableAchievement the server sends, and each MutableAchievementStatus refers to one.
 */
using solnerex.core.attributes;
using solnerex.core.data.composition;

namespace solnerex.core.achievements
{
	/// <summary>
	/// One achievement's definition.
	/// </summary>
	public class AchievementComponent : DataComponent
	{
		public readonly AchievementID AchievementID;
		public readonly ReadOnlyAttributes Attributes;

		public AchievementComponent(AchievementID achievementID, ReadOnlyAttributes attributes)
		{
			AchievementID = achievementID;
			Attributes = attributes;
		}
	}
}

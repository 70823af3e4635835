using solnerex.core.attributes;
using JsonFx.Json;

namespace solnerex.core.achievements.serialization
{
	/// <summary>
	/// An achievement as the server sends it: its id and its attributes.
	/// </summary>
	public class SerializableAchievement
	{
		[JsonName("achievementID")]
		public AchievementID AchievementID;

		[JsonName("attributes")]
		public ReadOnlyAttributes Attributes;
	}
}

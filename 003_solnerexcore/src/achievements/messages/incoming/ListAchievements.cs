/*
 * Incoming JSON reply listing achievements, each with its progress as an AchievementProgress
 * entry.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.achievements.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class ListAchievements : NetworkMessageEvent
	{
		[JsonName("achievements")]
		public AchievementProgress[] Achievements;
	}
}

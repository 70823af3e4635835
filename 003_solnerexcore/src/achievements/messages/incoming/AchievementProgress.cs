/*
 * Incoming JSON message with an achievement's current activation count and the count it needs,
 * also used for each entry of ListAchievements.
 */
using core.data.JSON;
using solnerex.core.achievements.serialization;
using JsonFx.Json;

namespace solnerex.core.achievements.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class AchievementProgress : NetworkMessageEvent
	{
		[JsonName("achievement")]
		public SerializableAchievement Achievement;

		[JsonName("activations")]
		public int Activations;

		[JsonName("activationsNeeded")]
		public int ActivationsNeeded;

		[JsonName("activatedDttm")]
		public long ActivatedDttm;
	}
}

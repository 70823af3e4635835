/*
 * Incoming JSON message saying an achievement was completed. Rewards reads the RewardDefinition
 * array from the achievement's Rewards attribute on each access and exposes it as the IHasRewards
 * list.
 */
using System.Collections.Generic;
using core.data.JSON;
using solnerex.core.achievements.serialization;
using solnerex.core.attributes;
using solnerex.core.products;
using JsonFx.Json;

namespace solnerex.core.achievements.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class AchievementCompleted : NetworkMessageEvent, IHasRewards
	{
		[JsonName("achievement")]
		public SerializableAchievement Achievement;

		public IList<RewardDefinition> Rewards { get { return Achievement.Attributes.GetAttribute<RewardDefinition[]>(CoreAttributes.Rewards).Value; } }
	}
}

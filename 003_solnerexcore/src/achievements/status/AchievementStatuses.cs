using solnerex.core.data.providers;

namespace solnerex.core.achievements.status
{
	/// <summary>
	/// The player's progress on each achievement. Progress for an achievement not held is ignored.
	/// </summary>
	public class AchievementStatuses : MapProvider<AchievementID, MutableAchievementStatus>
	{
		public void ProgressAchievement(AchievementID id, int activations)
		{
			MutableAchievementStatus status;
			if (writableAll.TryGetValue(id, out status))
			{
				status.Activations = activations;
				// Set again so the map's Version moves.
				writableAll[id] = status;
			}
		}

		public void CompleteAchievement(AchievementID id)
		{
			MutableAchievementStatus status;
			if (writableAll.TryGetValue(id, out status))
				ProgressAchievement(id, status.ActivationsNeeded);
		}

		public void Clear()
		{
			writableAll.Clear();
			Initialized = false;
		}
	}
}

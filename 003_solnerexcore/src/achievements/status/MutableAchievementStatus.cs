namespace solnerex.core.achievements.status
{
	/// <summary>
	/// The player's progress on one achievement: done when Activations reaches ActivationsNeeded.
	/// </summary>
	public class MutableAchievementStatus
	{
		public readonly AchievementComponent Achievement;
		public int Activations;
		public readonly int ActivationsNeeded;

		public MutableAchievementStatus(AchievementComponent achievement, int activations, int activationsNeeded)
		{
			Achievement = achievement;
			Activations = activations;
			ActivationsNeeded = activationsNeeded;
		}
	}
}

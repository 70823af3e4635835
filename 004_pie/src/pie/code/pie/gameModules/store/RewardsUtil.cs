using solnerex.core.products;

namespace pie.code.pie.gameModules.store
{
	/// <summary>
	/// Pictures of rewards.
	/// </summary>
	public class RewardsUtil
	{
		public static readonly RewardsUtil Instance = new RewardsUtil();

		/// <summary>
		/// The Resources path of the rewarded product's image.
		/// </summary>
		public string GetImageURL(RewardDefinition reward)
		{
			return AttributeCache.Image.ValueFor(reward.RewardProductID);
		}
	}
}

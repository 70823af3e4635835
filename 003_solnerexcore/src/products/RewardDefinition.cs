using JsonFx.Json;
using solnerex.core.archetypes;
using solnerex.core.localization;

namespace solnerex.core.products
{
	/// <summary>
	/// One reward as the server describes it: its kind, the product it gives and how many, and for
	/// a reward with choices the options and the one picked.
	/// </summary>
	public class RewardDefinition
	{
		[JsonName("name")]
		public string Name;

		[JsonName("rewardType")]
		public string RewardType;

		[JsonName("rewardProductID")]
		public ArchetypeID RewardProductID;

		[JsonName("rewardAmount")]
		public int RewardAmount;

		[JsonName("rewardDescription")]
		public LocalizableText RewardDescription;

		[JsonName("bonusOptions")]
		public RewardDefinition[] BonusOptions;

		[JsonName("selectedIndex")]
		public int SelectedIndex;
	}
}

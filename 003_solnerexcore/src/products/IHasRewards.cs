using System.Collections.Generic;

namespace solnerex.core.products
{
	/// <summary>
	/// Something that grants rewards, such as a completed achievement.
	/// </summary>
	public interface IHasRewards
	{
		IList<RewardDefinition> Rewards { get; }
	}
}

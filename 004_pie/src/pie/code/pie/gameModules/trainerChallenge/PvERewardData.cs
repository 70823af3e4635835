/*
 * Versioned data component that holds the reward definitions. The constructor stores the array
 * reference it is given.
 */
using solnerex.core.data.composition;
using solnerex.core.products;

namespace pie.code.pie.gameModules.trainerChallenge
{
    public class PvERewardData : VersionedDataComponent
    {
        public RewardDefinition[] Rewards;

        public PvERewardData(RewardDefinition[] Rewards)
        {
            this.Rewards = Rewards;
        }
    }
}

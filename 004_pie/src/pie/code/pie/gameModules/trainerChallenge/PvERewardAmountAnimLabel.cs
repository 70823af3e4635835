/*
 * Shows a reward count on the attached text area. The label component is looked up in start, and
 * each dirty update recomputes the number from the model's rewards.
 */
using pie.socialv2.generators;
using solnerex.core.products;
using pie.code.pie.core.data.versioning;
using pie.socialv2.enums;

namespace pie.code.pie.gameModules.trainerChallenge
{
    public class PvERewardAmountAnimLabel : VersionedSubscriber<PvERewardData>
    {
        private PieFTPTextArea label;

        private int rewardTotal;

        protected override void start()
        {
            base.start();
            label = GetComponent<PieFTPTextArea>();
        }

        protected override void dirtyUpdate()
        {
            rewardTotal = 0;
            if (model.Rewards.Length > 0)
            {
                if (model.Rewards[0].RewardType == "Archetype")
                {
                    // Only the first reward's type is checked. Three archetype rewards show "3",
                    // while a single one gives 0 and a blank label.
                    rewardTotal = model.Rewards.Length > 1 ? model.Rewards.Length : 0;
                }
                else
                {
                    // For any other first reward, its amount is shown, for example "500" for an
                    // amount of 500.
                    rewardTotal = model.Rewards[0].RewardAmount;
                }
            }

            // Zero and negative totals show an empty label.
            label.text = (rewardTotal > 0) ? string.Format("{0}", rewardTotal) : System.String.Empty;
        }
    }
}

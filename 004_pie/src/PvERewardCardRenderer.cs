/*
 * Builds the card's data by taking the cached view model for RewardID and, when darkenData is set,
 * adding a clone of it. Adding a clone means the composition never holds the darkenData instance
 * itself.
 */
using solnerex.core.data.composition;
using pie.code.pie.gameModules.trainerChallenge;
using pie.code.pie.gameModules.versus;

public class PvERewardCardRenderer : ChevronRewardCardRenderer<PvERewardData>
{
    protected override DataComposition getData()
    {
        var dataComposition = AttributeCache.CachedViewModel(RewardID);
        if (darkenData != null)
        {
            dataComposition.Add(darkenData.Clone());
        }

        return dataComposition;
    }
}

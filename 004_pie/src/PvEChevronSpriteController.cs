/*
 * Picks the chevron and fill sprite names for one reward step from the panel's match index and the
 * saved index of the last animated chevron. Index 0 gets the first-step sprites, 1 to 3 the middle
 * ones, and every other value, including 4 and above and any negative index, the last-step
 * sprites. Each branch first writes the dark sprite name into RewardChevron and then reuses it for
 * the chevron.
 */
using pie.code.pie.gameModules.trainerChallenge;
using pie.code.pie.ui;
using UnityEngine;

public class PvEChevronSpriteController : MonoBehaviour
{
    public UISprite ChevronSprite;
    public UISprite FillSprite;
    public RewardChevron RewardChevron;
    public IndexedMatchPanel IndexMatchPanel;
    /// <summary>
    /// Indices from this value upward fall into the last-step branch.
    /// </summary>
    private int LastRewardIndex = 4;

    private string firstIndexSpritePrefix = "chevronSelected2_";
    private string middleIndexSpritePrefix = "chevronSelected1_";
    private string lastIndexSpritePrefix = "chevronSelected3_";
    private string firstAndLastIndexFillSpriteNameSuffix = "178";
    private string middleIndexFillSpriteNameSuffix = "230";

    private int lastAnimatedTutorialIndex = -1;

    public void UpdateChevronSprites()
    {
        lastAnimatedTutorialIndex = CakeAccountSettings.Instance.GetSetting(AccountSetting.PvE_LastChevronsAnimatedIndex).Value;
        // True when the saved index has reached this step or the panel overrides it. For example,
        // saved 2 and MatchIndex 3 give false, so the up sprite shows.
        bool isAnimationCompleteForCurrentIndex = lastAnimatedTutorialIndex >= IndexMatchPanel.MatchIndex || IndexMatchPanel.IgnoreLastAnimatedForChevronSprites;
        if (IndexMatchPanel.MatchIndex == 0)
        {
            RewardChevron.DarkChevronSpriteName = "chevronDown2";
            ChevronSprite.spriteName = isAnimationCompleteForCurrentIndex ? RewardChevron.DarkChevronSpriteName : "chevronUp2";
            // For index 0 this yields "chevronSelected2_178".
            FillSprite.spriteName = string.Format("{0}{1}", firstIndexSpritePrefix, firstAndLastIndexFillSpriteNameSuffix);
        }
        else if (IndexMatchPanel.MatchIndex > 0 && IndexMatchPanel.MatchIndex < LastRewardIndex)
        {
            RewardChevron.DarkChevronSpriteName = "chevronDown1";
            ChevronSprite.spriteName = isAnimationCompleteForCurrentIndex ? RewardChevron.DarkChevronSpriteName : "chevronUp1";
            FillSprite.spriteName = string.Format("{0}{1}", middleIndexSpritePrefix, middleIndexFillSpriteNameSuffix);
        }
        else
        {
            RewardChevron.DarkChevronSpriteName = "chevronDown3";
            ChevronSprite.spriteName = isAnimationCompleteForCurrentIndex ? RewardChevron.DarkChevronSpriteName : "chevronUp3";
            FillSprite.spriteName = string.Format("{0}{1}", lastIndexSpritePrefix, firstAndLastIndexFillSpriteNameSuffix);
        }
    }
}

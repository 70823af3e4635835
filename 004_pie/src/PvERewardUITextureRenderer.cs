/*
 * Shows the image for one reward, chosen by RewardIndex from the model's reward list. Each
 * dirtyUpdate first sets a baseline of visible textures from whether the reward is an archetype,
 * then lets the switch on the reward type swap textures or load images. Card archetypes load from
 * an asset bundle through setupAssetImage, while treasure boxes, boosters and tickets load through
 * Resources. Reward types not named in the switch keep the baseline, with the non-archetype
 * texture showing whatever texture it last held.
 */
using System;
using pie.code.pie.gameModules.collection;
using pie.code.pie.gameModules.store;
using pie.code.pie.gameModules.trainerChallenge;
using pie.socialv2.generators;
using pie.code.pie.core.data.versioning;
using solnerex.core.archetypes;
using solnerex.core.products;
using UnityEngine;

public class PvERewardUITextureRenderer : VersionedSubscriber<PvERewardData>
{
    public UITexture TreasureBoxRewardUITexture;
    public UITexture NonArchetypeRewardUITexture;
    public UITexture ArchetypeRewardUITexture;
    public UITexture TokenRewardUITexture;
    public AssetBundleTexture RewardBundleTexture;
    public GameObject SingleCardReward;
    public int RewardIndex = -1;
    private Texture2D rewardImageTexture;
    private bool isArchReward;
    private RewardDefinition reward;
    private string rewardImageURL = string.Empty;

    protected override void dirtyUpdate()
    {
        // Skips an unset index and indices past the end: with 3 rewards this runs for 0 to 2.
        if (RewardIndex >= 0 && model.Rewards.Length - 1 >= RewardIndex)
        {
            // Baseline: only one of the archetype and non-archetype textures is on, and the
            // treasure box, token and single-card views are all off until a case turns them back
            // on.
            reward = model.Rewards[RewardIndex];
            isArchReward = reward.RewardType == "Archetype";
            ArchetypeRewardUITexture.gameObject.SetActive(isArchReward);
            NonArchetypeRewardUITexture.gameObject.SetActive(!isArchReward);
            TreasureBoxRewardUITexture.gameObject.SetActive(false);
            TokenRewardUITexture.gameObject.SetActive(false);
            SingleCardReward.SetActive(false);

            switch (reward.RewardType)
            {
                case "Archetype":
                    if (AttributeCache.IsCard.HasValue(reward.RewardProductID))
                    {
                        ArchetypeRewardUITexture.gameObject.SetActive(false);
                        SingleCardReward.SetActive(true);
                        setupAssetImage(reward.RewardProductID);
                    }
                    else if (CollectionAndProductsUtil.IsTreasureBox(reward.RewardProductID))
                    {
                        ArchetypeRewardUITexture.gameObject.SetActive(false);
                        var imagePath = AttributeCache.Image.ValueFor(reward.RewardProductID);
                        // Drops everything up to and including the first slash before loading from
                        // Resources, so "a/b/c" becomes "b/c". With no slash, IndexOf gives -1 and
                        // the whole path is kept.
                        imagePath = imagePath.Substring(imagePath.IndexOf("/") + 1);
                        TreasureBoxRewardUITexture.mainTexture = Resources.Load(imagePath) as Texture;
                        TreasureBoxRewardUITexture.gameObject.SetActive(true);
                    }
                    else
                    {
                        // An archetype that is neither a card nor a treasure box leaves every
                        // reward view hidden.
                        ArchetypeRewardUITexture.gameObject.SetActive(false);
                    }

                    break;
                case "RandomBooster":
                    rewardImageURL = RewardsUtil.Instance.GetImageURL(reward);
                    // Resources.Load returns null for a missing path, which leaves the texture
                    // empty.
                    rewardImageTexture = Resources.Load<Texture2D>(rewardImageURL);
                    NonArchetypeRewardUITexture.mainTexture = rewardImageTexture;
                    break;
                case "Tokens":
                    // Token rewards swap the baseline non-archetype texture for the token texture.
                    NonArchetypeRewardUITexture.gameObject.SetActive(false);    
                    TokenRewardUITexture.gameObject.SetActive(true);
                    break;

                case "PromoTournamentTicket":
                    NonArchetypeRewardUITexture.mainTexture = Resources.Load("prizewheelbonuses/prizeTicket") as Texture;
                    break;

            }
        }
    }

    private void setupAssetImage(ArchetypeID archID)
    {
        string imagePath = AttributeCache.Image.ValueFor(archID);
        // Paths that already contain "packs/" are used as they are. Any other path is first passed
        // through FormatAssetRequest with "packs".
        if (!(imagePath.Contains("packs/")))
            imagePath = PieBundleConstants.FormatAssetRequest("packs", imagePath);
        // The final request always ends with "1" appended to the path.
        RewardBundleTexture.LoadAsset(imagePath + "1");
    }
}

/*
 * Builds the on-screen object for a daily bonus reward and returns its Transform for the window to
 * parent. For hints it uses a prefab that shows the count. For skins it uses a prefab that shows
 * the skin's image, looked up in the economy config by id.
 */
using PrineRex.Economy;
using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.DailyBonus
{
    public class DailyBonusRewardFactory : TapView
    {
        [SerializeField] 
        private HintsReward hintsRewardPrefab = null;
    
        [SerializeField] 
        private SkinReward skinRewardPrefab = null;

        [Inject]
        private EconomyConfig economyConfig = null;

        /// <summary>
        /// Returns null for reward types other than Hints and Skin.
        /// </summary>
        public Transform CreateReward(DailyBonusRewardData data)
        {
            switch (data.type)
            {
                case DailyBonusRewardType.Hints:
                    return CreateHintsReward(data.hintsAmount).transform;
                case DailyBonusRewardType.Skin:
                    return CreateSkinReward(data.skinID).transform;
                default:
                    return null;
            }
        }

        private HintsReward CreateHintsReward(int amount)
        {
            var hintsReward = Instantiate(hintsRewardPrefab);
            hintsReward.SetData(amount);
            return hintsReward;
        }
    
        private SkinReward CreateSkinReward(string skinID)
        {
            // GetSkinItem returns null for an id absent from the config, so the skin id must match
            // a configured skin item before its image is read.
            var economyItem = economyConfig.GetSkinItem(skinID);
            var skinReward = Instantiate(skinRewardPrefab);
            skinReward.SetData(economyItem.image);
            return skinReward;
        }
    }
}

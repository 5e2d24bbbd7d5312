/*
 * Config asset holding the hint and skin shop item lists, with linear lookups by item id.
 */
using System.Collections.Generic;
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.Economy
{
    [CreateAssetMenu(fileName = "EconomyConfig", menuName = "PrineRex/EconomyConfig")]
    public class EconomyConfig : AbstractConfig
    {
        [SerializeField] 
        private List<HintShopItem> hintItems = null;
    
        [SerializeField]
        private List<SkinShopItem> skinItems = null;

        public List<HintShopItem> HintItems => hintItems;
    
        /// <summary>
        /// Returns the first item whose id matches exactly, or null when none does. With duplicate
        /// ids, the earlier entry wins.
        /// </summary>
        public HintShopItem GetHintItem(string itemID)
        {
            foreach (var hintsShopItem in hintItems)
            {
                if (hintsShopItem.id == itemID)
                {
                    return hintsShopItem;
                }
            }
            return null;
        }

        public List<SkinShopItem> SkinItems => skinItems;

        /// <summary>
        /// The same search over skin items. TryUnlockSkin uses the null result to reject ids not in
        /// the config.
        /// </summary>
        public SkinShopItem GetSkinItem(string itemID)
        {
            foreach (var skinShopItem in skinItems)
            {
                if (skinShopItem.id == itemID)
                {
                    return skinShopItem;
                }
            }
            return null;
        }
    }
}

/*
 * Describes one promoted game: its name, store link, selection weight, and an image URL plus a
 * sprite loaded at run time for each of the two picture formats. Placements map to a format
 * through GetCrossPromoType, so every placement other than the interstitial uses the banner
 * picture.
 */
using System;
using PrineRex.Utils.Structures;
using UnityEngine;

namespace PrineRex.CrossPromo
{
    [Serializable]
    public class CrossPromoData
    {
        public string gameName;
        public string url;
        public float weight;
        [Tooltip("1024x1024")]
        public CrossPromoPlacementData interstitial;
        [Tooltip("1024x250")]
        public CrossPromoPlacementData banner;
        
        public Sprite GetSprite(CrossPromoPlacement placement)
        {
            return GetSprite(placement.GetCrossPromoType());
        }

        public Sprite GetSprite(CrossPromoType type)
        {
            switch (type)
            {
                case CrossPromoType.Banner: return banner.image;
                case CrossPromoType.Interstitial: return interstitial.image;
                // Any other enum value yields null.
                default: return null;
            }
        }

        public string GetImageUrl(CrossPromoPlacement placement)
        {
            return GetImageUrl(placement.GetCrossPromoType());
        }

        public string GetImageUrl(CrossPromoType type)
        {
            switch (type)
            {
                case CrossPromoType.Banner: return banner.imageUrl;
                case CrossPromoType.Interstitial: return interstitial.imageUrl;
                default: return null;
            }
        }

        /// <summary>
        /// A game is ready only once both sprites have arrived. Until then CrossPromoModel.CanShow
        /// and the randomizer skip it.
        /// </summary>
        public bool IsReady
        {
            get { return interstitial.image != null && banner.image != null; }
        }
    }
    
    [Serializable]
    public class CrossPromoPlacementData
    {
        public string imageUrl;
        /// <summary>
        /// Excluded from Unity serialization, so the sprite is never stored.
        /// CrossPromoModel.LoadImages fills it at run time.
        /// </summary>
        [NonSerialized] public Sprite image;
    }
}

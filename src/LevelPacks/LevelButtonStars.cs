/*
 * Chooses the star badge sprite for a level button from its slot count and collected count. It
 * redraws whenever either value changes.
 */
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.LevelPacks
{
    [RequireComponent(typeof(Image))]
    public class LevelButtonStars : MonoBehaviour
    {
        /// <summary>
        /// Each variant name lists its slots, 1 for filled and 0 for empty. For example, variant110
        /// is three slots with two filled.
        /// </summary>
        [SerializeField] private Sprite empty, variant0, variant1, 
            variant00, variant10, variant11,
            variant000, variant100, variant110, variant111;
        private int stars;
        private int totalStars;

        public void SetTotalStars(int totalStars)
        {
            this.totalStars = totalStars;
            Refresh();
        }

        public void SetCollectedStars(int stars)
        {
            this.stars = stars;
            Refresh();
        }

        private void Refresh()
        {
            var sprite = GetSprite();
            Image.sprite = sprite;

            // The empty sprite is drawn fully transparent, so levels without a valid star
            // combination show no badge.
            Image.SetAlpha(sprite == empty ? 0 : 1);
        }

        /// <summary>
        /// Only totals of 1 to 3, with a collected count from 0 up to that total, map to a variant.
        /// Any other pair, such as 0 slots or 4 collected out of 3, falls through to empty. For
        /// example, total 2 and stars 1 give variant10.
        /// </summary>
        private Sprite GetSprite()
        {
            switch (totalStars)
            {
                case 1:
                    switch (stars)
                    {
                        case 0: return variant0;
                        case 1: return variant1;
                    }
                    break;

                case 2:
                    switch (stars)
                    {
                        case 0: return variant00;
                        case 1: return variant10;
                        case 2: return variant11;
                    }
                    break;

                case 3:
                    switch (stars)
                    {
                        case 0: return variant000;
                        case 1: return variant100;
                        case 2: return variant110;
                        case 3: return variant111;
                    }
                    break;
            }
            return empty;
        }

        /// <summary>
        /// Looks up the Image on each access. RequireComponent keeps one present.
        /// </summary>
        private Image Image { get { return GetComponent<Image>(); } }
    }
}

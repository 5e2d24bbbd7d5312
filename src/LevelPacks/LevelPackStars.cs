/*
 * Shows collected and total stars for a pack on a counter. Every setter goes through SetData and
 * keeps the values it does not change. The counter is visible only when the pack is unlocked and
 * has a star total above zero.
 */
using PrineRex.Utils.UI;
using UnityEngine;

namespace PrineRex.LevelPacks
{
    public class LevelPackStars : MonoBehaviour
    {
        [SerializeField] private IntCounter counter;

        private bool unlocked;

        public void SetData(int stars, int totalStars, bool unlocked)
        {
            this.gameObject.SetActive(totalStars > 0);

            counter.Value1 = stars;
            counter.Value2 = totalStars;
            this.unlocked = unlocked;

            // Overrides the earlier SetActive, so a locked pack hides its stars even when it has a
            // total.
            gameObject.SetActive(unlocked && totalStars > 0);
        }

        public void SetStars(int stars)
        {
            SetData(stars, counter.Value2, unlocked);
        }

        public void SetTotalStars(int totalStars)
        {
            SetData(counter.Value1, totalStars, unlocked);
        }

        /// <summary>
        /// Resets both counts to 0, which also hides the counter.
        /// </summary>
        public void SetData()
        {
            SetData(0, 0, unlocked);
        }

        public void SetUnlocked(bool unlocked)
        {
            SetData(counter.Value1, counter.Value2, unlocked);
        }
    }
}

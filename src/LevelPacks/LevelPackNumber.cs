/*
 * Draws a pack's number badge: a Roman numeral, a lock icon, a star icon in star pack mode, and an
 * optional highlight stroke. Star pack mode hides the numeral and lock and shows the star.
 * SetUnlocked also checks this mode, so star packs never show either one. The stored numeral value
 * is also where the info card reads its pack ID from.
 */
using PrineRex.Utils.UI;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.LevelPacks
{
    public class LevelPackNumber : MonoBehaviour
    {
        [SerializeField] private Image background;
        [SerializeField] private GameObject starGO, lockGO;
        [SerializeField] private RomanInt romanInt;
        [SerializeField] private Image stroke;
        private bool isStarPackMode;

        public void SetUnlocked(bool unlocked)
        {
            romanInt.gameObject.SetActive(unlocked && !isStarPackMode);
            // The lock icon is optional on the badge.
            if (lockGO != null)
                lockGO.SetActive(!unlocked && !isStarPackMode);
        }

        public void SetNumber(int number)
        {
            romanInt.Value = number;
        }

        public int GetNumber()
        {
            return romanInt.Value;
        }

        public void SetStarPackMode(bool starPackMode, Color starColor)
        {
            isStarPackMode = starPackMode;
            romanInt.gameObject.SetActive(!starPackMode);

            if (lockGO != null)
                lockGO.SetActive(!starPackMode);

            starGO.SetActive(starPackMode);
            // In star pack mode the badge and stroke take the star color, otherwise white.
            background.color = starPackMode ? starColor : Color.white;

            if (stroke != null)
                stroke.color = starPackMode ? starColor : Color.white;
        }

        /// <summary>
        /// The stroke marks the pack holding the current level.
        /// </summary>
        public void SetActive(bool active)
        {
            if (stroke != null) stroke.gameObject.SetActive(active);
        }
    }
}

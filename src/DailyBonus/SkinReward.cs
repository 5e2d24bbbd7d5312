/*
 * Reward display for a skin that puts the skin's sprite into its image component.
 */
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.DailyBonus
{
    public class SkinReward : MonoBehaviour
    {
        [SerializeField]
        private Image container = null;
    
        public void SetData(Sprite skinImage)
        {
            container.sprite = skinImage;
        }
    }
}

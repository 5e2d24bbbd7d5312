/*
 * Reward display for hints that shows the amount prefixed with x; for example, 3 becomes "x3".
 */
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.DailyBonus
{
    public class HintsReward : MonoBehaviour
    {
        [SerializeField]
        private Text amountText = null;

        public void SetData(int amount)
        {
            amountText.text = $"x{amount}";
        }
    }
}

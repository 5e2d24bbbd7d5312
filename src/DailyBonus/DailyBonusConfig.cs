/*
 * Config asset holding the daily-bonus reward list and a total day count, both set in the
 * inspector.
 */
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.DailyBonus
{
    [CreateAssetMenu(fileName = "DailyBonusConfig", menuName = "PrineRex/DailyBonusConfig")]
    public class DailyBonusConfig : AbstractConfig
    {
        [SerializeField] private int totalDays;
        [SerializeField] private DailyBonusRewardData[] rewards;

        public DailyBonusRewardData GetReward(int index)
        {
            // Out-of-range indexes return null instead of throwing; for example, index 7 with 7
            // rewards returns null.
            if (index < 0 || index >= rewards.Length)
            {
                return null;
            }
            
            return rewards[index];
        }
        
        public int NumRewards => rewards.Length;
        /// <summary>
        /// totalDays is set separately from the rewards array; nothing here ties it to NumRewards.
        /// </summary>
        public int TotalDays => totalDays;
    }
}

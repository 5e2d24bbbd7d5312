/*
 * Property attribute that tags a reward data field with the name of the reward type it belongs to,
 * kept in rewardType.
 */
using UnityEngine;

namespace PrineRex.DailyBonus
{
    public class DailyBonusRewardParamAttribute : PropertyAttribute
    {
        public readonly string rewardType;

        public DailyBonusRewardParamAttribute(string rewardType)
        {
            this.rewardType = rewardType;
        }
    }
}

/*
 * Serializable description of one daily bonus reward: its type plus the field that type uses, a
 * skin id or a hint count.
 */
using System;

namespace PrineRex.DailyBonus
{
    [Serializable] 
    public class DailyBonusRewardData
    {
        public DailyBonusRewardType type;

        [DailyBonusRewardParam("Skin")]
        public string skinID;
    
        [DailyBonusRewardParam("Hints")]
        public int hintsAmount = 0;

        // Used to save the model temporarily
        [NonSerialized]
        public int day = 0;
        
        /// <summary>
        /// Set by GetReward and stored by ClaimReward as the last claimed index.
        /// </summary>
        [NonSerialized]
        public int rewardIndex = 0;
    }
}

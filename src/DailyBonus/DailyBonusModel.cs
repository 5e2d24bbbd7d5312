/*
 * Tracks the daily bonus in three persisted integers: the index of the last claimed reward, the
 * last claimed day count and the day of year of the last claim. GetReward picks the next reward
 * from the config, skips skin rewards the player already owns, stamps it with its day and index,
 * and caches it. ClaimReward grants the cached reward through the economy model and writes those
 * three values. GetReward must therefore run first; otherwise ClaimReward returns false and grants
 * nothing.
 */
using System;
using JetBrains.Annotations;
using PrineRex.Economy;
using PrineRex.PlayerPrefs;

namespace PrineRex.DailyBonus
{
    [UsedImplicitly]
    public class DailyBonusModel
    {
        [Inject]
        private EconomyModel economyModel = null;

        [Inject]
        private DailyBonusConfig config = null;

        private DailyBonusRewardData currentReward = null;

        /// <summary>
        /// -1 means no reward has been claimed yet, so the search in GetReward starts at index 0.
        /// </summary>
        private readonly IntPP claimedRewardIndex = new IntPP("DailyBonus.ClaimedRewardIndex", -1);
        private readonly IntPP claimedDay = new IntPP("DailyBonus.ClaimedDay", 0);
        private readonly IntPP claimedDayOfYear = new IntPP("DailyBonus.DayOfYear", 0);

        private static int CurrentDayOfYear => DateTime.Now.DayOfYear;
        
        public DailyBonusModel()
        {
            // On the first run the stored day of year is 0, which DayOfYear never returns, so it
            // is set to today. The bonus first becomes available once the day of year changes.
            if (claimedDayOfYear.Value == 0)
            {
                claimedDayOfYear.Value = CurrentDayOfYear;
            }
        }

        // Available if it is a different day and rewards remain
        public bool IsAvailable => CurrentDayOfYear != claimedDayOfYear && claimedDay < TotalDays && claimedRewardIndex + 1 < config.NumRewards;

        // Day of todays reward (not claimed)
        public int Day => IsAvailable ? claimedDay + 1 : -1;

        public int TotalDays => config.TotalDays;
        
        /// <summary>
        /// Returns null when no bonus is available. Otherwise it returns the cached reward, or the
        /// first reward after claimedRewardIndex that is not an owned skin. It returns null if
        /// every remaining reward is an owned skin.
        /// </summary>
        public DailyBonusRewardData GetReward()
        {
            if (!IsAvailable)
            {
                return null;
            }

            // Because of the cache, repeated calls return the same object, so the reward the
            // window shows is the one ClaimReward grants.
            if (currentReward != null)
            {
                return currentReward;
            }
            
            // The loop stops at the first usable reward. For example, with claimedRewardIndex 2,
            // an owned skin at index 3 and hints at index 4, it returns index 4.
            for (var i = claimedRewardIndex + 1; i < config.NumRewards && currentReward == null; ++i)
            {
                currentReward = config.GetReward(i);
                if (currentReward.type == DailyBonusRewardType.Skin && economyModel.IsSkinUnlocked(currentReward.skinID))
                {
                    currentReward = null;
                    continue;
                }
                // The index may jump past skipped skins. Once it is stored by a claim, the next
                // search starts after it.
                currentReward.day = claimedDay + 1;
                currentReward.rewardIndex = i;
            }

            return currentReward;
        }

        /// <summary>
        /// Returns false and changes nothing when no reward is cached. Otherwise it grants the
        /// reward and clears the cache so the next GetReward searches again.
        /// </summary>
        public bool ClaimReward()
        {
            if (currentReward == null)
            {
                return false;
            }
            ClaimReward(currentReward);
            currentReward = null;
            return true;
        }

        private void ClaimReward([NotNull] DailyBonusRewardData data)
        {
            // Reward types other than Hints and Skin grant nothing but still advance the stored
            // progress below.
            switch (data.type)
            {
                case DailyBonusRewardType.Hints:
                    economyModel.AddHints(data.hintsAmount);
                    break;
                case DailyBonusRewardType.Skin:
                    // The skin is made active only if TryUnlockSkin succeeds; it returns false for
                    // an id missing from the config or already owned.
                    if (economyModel.TryUnlockSkin(data.skinID))
                    {
                        economyModel.SetActiveSkin(data.skinID);
                    }
                    break;
            }

            // Storing today's day of year makes IsAvailable false until the day of year changes.
            claimedDayOfYear.Value = CurrentDayOfYear;
            claimedDay.Value = data.day;
            claimedRewardIndex.Value = data.rewardIndex;
        }
    }
}

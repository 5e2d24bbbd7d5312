/*
 * Keeps whether ads are removed, and limits how often the no-ads offer window appears, using
 * values stored in PlayerPrefs. The window can show at most once per day of the year and up to
 * config.maxTryCount times. It shows only after config.minLevelsCompleted levels are done and
 * while ads are still on. SetNoAds saves the flag and dispatches AdsRemovedSignal.
 */
using System;
using JetBrains.Annotations;
using PrineRex.Ads;
using PrineRex.LevelPacks;
using PrineRex.PlayerPrefs;
using PrineRex.Windows;

namespace PrineRex.NoAds {
    [UsedImplicitly]
    public class NoAdsModel
    {
        [Inject]
        private NoAdsConfig config;

        [Inject]
        private AdsRemovedSignal adsRemoved;

        [Inject]
        private LevelPacksModel levelPacksModel;

        [Inject]
        private WindowFactory windowFactory;

        private readonly BoolPP noAds = new BoolPP("NoAds.NoAds");

        private readonly IntPP tryCount = new IntPP("NoAds.TryCount");

        private readonly IntPP showDay = new IntPP("NoAds.ShowDay");

        public bool CanShow {
            // Example: with maxTryCount 3 and enough levels done, this stays true until the third
            // showing, and never twice on the same DayOfYear value.
            get { return !NoAds && showDay != CurrentDayOfYear && tryCount < config.maxTryCount && !(levelPacksModel.NumCompletedLevels() < config.minLevelsCompleted); }
        }

        public bool TryShowWindow()
        {
            if (!CanShow) return false;
            windowFactory.CreateWindow<NoAdsWindow, NoAdsWindowConstructor>().Show();
            // The counters change only when the window actually opens.
            tryCount.Value++;
            showDay.Value = CurrentDayOfYear;
            return true;
        }

        public void SetNoAds()
        {
            noAds.Value = true;
            adsRemoved.Dispatch();
        }

        public bool NoAds {
            get { return noAds; }
        }

        private static int CurrentDayOfYear
        {
            get { return DateTime.Now.DayOfYear; }
        }
    }
}

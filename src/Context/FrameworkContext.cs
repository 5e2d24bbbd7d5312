/*
 * Builds the app's injection context from a fixed list of feature modules, with
 * FrameworkContextInitializer named in the base type as the start-up entry point. The context has
 * no bindings of its own: MapBindings and PostBindings are empty, so every binding comes from the
 * modules. The modules are grouped as config, core systems, features, and platform services.
 */
using JetBrains.Annotations;
using PrineRex.AsyncLoader;
using PrineRex.BackToGame;
using PrineRex.Gameplay;
using PrineRex.UI;
using PrineRex.LevelPacks;
using PrineRex.Result;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Windows;
using PrineRex.IAP;
using PrineRex.Economy;
using PrineRex.Marketplace;
using PrineRex.Settings;
using PrineRex.LevelPackLocked;
using PrineRex.NoAds;
using PrineRex.NoHints;
using PrineRex.DailyBonus;
using PrineRex.QuitGame;
using PrineRex.FTUE;
using PrineRex.CrossPromo;
using PrineRex.Ads;
using PrineRex.Analytics;
using PrineRex.Audio;
using PrineRex.Config;
using PrineRex.Localization;
using PrineRex.Rater;
using PrineRex.LocalNotifications;
using PrineRex.DeepLinks;
using UnityEngine;

namespace PrineRex.Context
{
    [UsedImplicitly]
    public class FrameworkContext : TapContext<FrameworkContextInitializer>
    {
        /// <summary>
        /// Passes the hosting MonoBehaviour on to the base context.
        /// </summary>
        public FrameworkContext(MonoBehaviour view) : base(view)
        {
        }

        protected override void AddModules()
        {
            // ConfigModule heads the list. It binds each config asset by concrete type, and later
            // modules such as CrossPromoModule inject those types.
            Add<ConfigModule>();
        
            // Core
            Add<WindowModule>();
            Add<LevelPacksModule>();
            Add<GameplayModule>();
            Add<UIModule>();
            Add<TabModule>();
            Add<ResultModule>();
            Add<AsyncLoaderModule>();

            // Features
            Add<EconomyModule>();
            Add<MarketplaceModule>();
            Add<SettingsModule>();
            Add<LevelPackLockedModule>();
            Add<NoHintsModule>();
            Add<BackToGameModule>();
            Add<DailyBonusModule>();
            Add<QuitGameModule>();
            Add<FTUEModule>();
            Add<CrossPromoModule>();
            Add<LocalNotificationsModule>();
            Add<DeepLinksModule>();
            Add<RaterModule>();
        
            // external service (platform)
            Add<LocalizationModule>();
            Add<AdsModule>();
            Add<NoAdsModule>();
            Add<AudioModule>();
            Add<IAPModule>();
            Add<AnalyticsModule>();
        }

        protected override void MapBindings()
        {
        }

        protected override void PostBindings()
        {
        }
    }
}

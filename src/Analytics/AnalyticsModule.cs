/*
 * Registers the analytics service, binds game, window, purchase, ad, deep-link and notification
 * signals to commands that log events, and starts the analytics backends. MapBindings must run
 * before Initialize, which resolves the bound service, adds Firebase and Unity Analytics to it and
 * creates a GameAnalytics object.
 */
using GameAnalyticsSDK.Events;
using PrineRex.Ads;
using PrineRex.Audio;
using PrineRex.BackToGame;
using PrineRex.DeepLinks;
using PrineRex.DailyBonus;
using PrineRex.Economy;
using PrineRex.Gameplay;
using PrineRex.IAP;
using PrineRex.LocalNotifications;
using PrineRex.NoAds;
using PrineRex.NoHints;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Structures;
using PrineRex.Utils.UI;
using PrineRex.Windows;
using GameAnalyticsSDK;
using UnityEngine;

namespace PrineRex.Analytics
{
    public class AnalyticsModule : ContextModule
    {
        public override void MapBindings()
        {
            // One shared AnalyticsModel, so the services added in Initialize reach every command.
            injectionBinder.Bind<IAnalyticsService>().To<AnalyticsModel>().ToSingleton();

            // Every gameplay load logs GameStart, unlike AdsModel, which counts only loads of a
            // different level.
            this.BindSignalToCommand<GameplayLoadedSignal, GameStartAnalyticsCommand>();
            this.BindSignalToCommand<GameplayWonSignal, GameEndAnalyticsCommand>();

            this.BindSignalToCommand<WindowShownSignal, NoAdsWindowShowAnalyticsCommand>();
            this.BindSignalToCommand<WindowShownSignal, RaterWindowShowAnalyticsCommand>();

            this.BindSignalToCommand<PurchaseInitiatedSignal, PurchaseInitiatedAnalyticsCommand>();
            this.BindSignalToCommand<PurchaseCompleteSignal, PurchaseCompleteAnalyticsCommand>();
            this.BindSignalToCommand<WindowShownSignal, DailyBonusWindowAnalyticsCommand>();
            this.BindSignalToCommand<WindowShownSignal, SettingsWindowAnalyticsCommand>();

            this.BindSignalToCommand<ShowBackToGameSignal, BackToGameAnalyticsCommand>();
            this.BindSignalToCommand<WindowShownSignal, NoHintsWindowShowAnalyticsCommand>();

            this.BindSignalToCommand<AdShownSignal, AdShownAnalyticsCommand>();
            this.BindSignalToCommand<AdCompleteSignal, AdCompleteAnalyticsCommand>();

            this.BindSignalToCommand<DeepLinkInitializedSignal, DeepLinkInitializedAnalyticsCommand>();
            this.BindSignalToCommand<DeepLinkCalledSignal, DeepLinkCallbackAnalyticsCommand>();

            this.BindSignalToCommand<NotificationClickedSignal, NotificationClickedAnalyticsEvent>();

            // UrlButton views get UrlButtonMediator through this module's mediation binder.
            mediationBinder.Bind<UrlButton>().To<UrlButtonMediator>();
        }

        public override void Initialize()
        {
            // The as cast relies on the binding above; with a different implementation bound it
            // yields null and AddService throws.
            var analytics = this.GetInstance<IAnalyticsService>() as AnalyticsModel;

            analytics.AddService(new FirebaseAnalyticsService());
            analytics.AddService(new UnityAnalyticsService());

            InitializeGameAnalytics();
        }

        private void InitializeGameAnalytics()
        {
            // Components are attached before GameAnalytics.Initialize is called.
            var go = new GameObject("GameAnalytics");
            go.AddComponent<GA_SpecialEvents>();
            go.AddComponent<GameAnalytics>();
            go.AddComponent<DontDestroyOnLoad>();

            GameAnalytics.Initialize();
        }
    }
}

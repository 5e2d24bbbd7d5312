/*
 * Runs the app's start-up sequence. It logs an AppStart event and sets the frame rate and tween
 * capacity. It then gives the injection binder to TApi, opens the gameplay tab, resumes the
 * current level if there is one, offers the daily bonus window, and starts the music. All
 * collaborators arrive by property injection, so InitializeContext relies on them being set before
 * it is called.
 */
using DG.Tweening;
using strange.extensions.injector.api;
using PrineRex.Analytics;
using PrineRex.Api;
using PrineRex.Audio;
using JetBrains.Annotations;
using PrineRex.DailyBonus;
using PrineRex.Gameplay;
using PrineRex.LevelPacks;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Structures;
using PrineRex.Windows;
using UnityEngine;

namespace PrineRex.Context
{
    public class FrameworkContextInitializer : IContextInitializer
    {
        [Inject] private LoadGameplaySignal loadGameplay { get; [UsedImplicitly] set; }
        [Inject] private TabModel tabModel { get; [UsedImplicitly] set; }
        [Inject] private IInjectionBinder injectionBinder { get; [UsedImplicitly] set; }
        [Inject] private LevelPacksModel levelPacksModel { get; [UsedImplicitly] set; }
        [Inject] private DailyBonusModel dailyBonusModel { get; [UsedImplicitly] set; }
        [Inject] private WindowFactory windowFactory { get; [UsedImplicitly] set; }
        [Inject] private IAnalyticsService analyticsService { get; [UsedImplicitly] set; }
        [Inject] private AudioPlayerModel audioPlayerModel { get; [UsedImplicitly] set; }

        public void InitializeContext()
        {
            analyticsService.LogEvent(AnalyticsEvent.Create("AppStart"));
            
            Application.targetFrameRate = 60;
            // Pre-sizes DOTween for 500 tweeners and 150 sequences, so its pools start at that
            // size.
            DOTween.SetTweensCapacity(500, 150);
            
            TApi.Init(injectionBinder);

            tabModel.ShowTab(TabType.Gameplay, false);
            
            // A null pair means no gameplay load is dispatched.
            Tuple<int, int> currentLevel = levelPacksModel.CurrentLevel();
            if (currentLevel != null)
                loadGameplay.Dispatch(currentLevel);
            if (dailyBonusModel.IsAvailable)
            {
                DailyBonusWindow window = windowFactory.CreateWindow<DailyBonusWindow, DailyBonusWindowConstructor>();
                window.Show(0.5f);
            }

            // The music clip is loaded by name from a Resources folder.
            AudioClip music = Resources.Load<AudioClip>("Music");
            audioPlayerModel.PlayMusic(music, 1f);
        }
    }
}

/*
 * Ties the hint button to hint state. It shows EconomyModel's hint count whenever that model
 * raises OnHintsRefresh. After each load it hides the button on tutorial levels, and it passes the
 * CTA refresh flag to the view. A click logs an enable or disable analytics event with the current
 * pack and level, then dispatches ToggleHintSignal and re-reads HintsModel for the button's look.
 */
using PrineRex.Analytics;
using PrineRex.Economy;
using PrineRex.LevelPacks;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Extensions;
using PrineRex.Utils.Structures;

namespace PrineRex.Gameplay.UI
{
    public class HintsButtonMediator : TapButtonMediator<HintsButton>
    {
        [Inject] private EconomyModel economyModel;
        [Inject] private GameplayLoadedSignal gameplayLoaded;

        [Inject] private LevelPacksConfig levelPacksConfig;

        [Inject] private ToggleHintSignal toggleHint;

        [Inject] private HintsCTARefreshSignal hintsCTARefresh;

        [Inject] private HintsModel hintsModel;

        [Inject] private IAnalyticsService analyticsService;
        [Inject] private GameplayModel gameplayModel;

        public override void OnRegister()
        {
            economyModel.OnHintsRefresh += OnHintsRefresh;
            gameplayLoaded.AddListener(OnGameplayLoaded);
            hintsCTARefresh.AddListener(OnHintsCTARefresh);
            base.OnRegister();

            // Fills in the count and the active look at registration instead of waiting for the
            // first event.
            OnHintsRefresh();
            RefreshActive();
        }

        public override void OnRemove()
        {
            economyModel.OnHintsRefresh -= OnHintsRefresh;
            gameplayLoaded.RemoveListener(OnGameplayLoaded);
            hintsCTARefresh.RemoveListener(OnHintsCTARefresh);
            base.OnRemove();
        }

        private void OnHintsRefresh()
        {
            view.SetHintCount(economyModel.NumHints);
        }

        private void OnGameplayLoaded(Tuple<int, int> level)
        {
            // This runs on every load, so the button is hidden on a tutorial level and shown again
            // on the next non-tutorial one.
            view.gameObject.SetActive(!levelPacksConfig.GetLevel(level).isTutorial);
            RefreshActive();
        }

        private void OnHintsCTARefresh(bool cta)
        {
            view.SetCTA(cta);
        }

        private void RefreshActive()
        {
            view.SetActive(hintsModel.IsHintActive);
        }

        protected override void OnClick()
        {
            // The event name follows the state before the toggle: an inactive hint means this
            // click enables it.
            if (!hintsModel.IsHintActive)
            {
                analyticsService.LogEvent(AnalyticsEvent.Create("HintsEnable")
                    .Parameter("packID", gameplayModel.currentLevel.first)
                    .Parameter("levelID", gameplayModel.currentLevel.second));
            }
            else
            {
                analyticsService.LogEvent(AnalyticsEvent.Create("HintsDisable")
                    .Parameter("packID", gameplayModel.currentLevel.first)
                    .Parameter("levelID", gameplayModel.currentLevel.second));
            }

            toggleHint.Dispatch();
            // Re-read after dispatching, so the background alpha follows whatever HintsModel holds
            // once the toggle has run.
            RefreshActive();
        }
    }
}

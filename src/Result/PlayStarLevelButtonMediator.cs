/*
 * On tap, records the result screen as the game start source, hides the button's parent window,
 * dispatches gameplay loading for the view's level in the star pack, then switches to the gameplay
 * tab.
 */
using PrineRex.Analytics;
using PrineRex.Gameplay;
using PrineRex.LevelPacks;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Structures;
using PrineRex.Windows;

namespace PrineRex.Result
{
    public class PlayStarLevelButtonMediator : TapButtonMediator<PlayStarLevelButton>
    {
        [Inject]
        private WindowModel windowModel = null;

        [Inject]
        private LoadGameplaySignal loadGameplay = null;

        [Inject]
        private ShowTabSignal showTab = null;

        /// <summary>
        /// Star levels live in pack 666.
        /// </summary>
        protected override void OnClick()
        {
            AnalyticsDataHelper.gameStartSource = GameStartSource.ResultPlayStar;
            windowModel.Hide(view.ParentWindow);
            // The tuple holds the pack ID first, then the level ID.
            loadGameplay.Dispatch(new Tuple<int, int>(StarPack.ID, view.levelID));
            showTab.Dispatch(TabType.Gameplay);
        }
    }
}

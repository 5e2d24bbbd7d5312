/*
 * Connects the show and hide signals to the back-to-game view, so each dispatch slides the panel
 * in or out. Listeners are added on register and removed on removal, and the view starts hidden.
 */
using PrineRex.Strange;

namespace PrineRex.BackToGame
{
    public class BackToGameMediator : TapMediator<BackToGameView>
    {
        [Inject] private ShowBackToGameSignal showBackToGame { get; set; }
        [Inject] private HideBackToGameSignal hideBackToGame { get; set; }

        public override void OnRegister()
        {
            showBackToGame.AddListener(OnShow);
            hideBackToGame.AddListener(OnHide);
            // The panel is hidden without animation so it is already off-screen before any show
            // signal arrives.
            view.Hide(false);
        }

        public override void OnRemove()
        {
            showBackToGame.RemoveListener(OnShow);
            hideBackToGame.RemoveListener(OnHide);
        }

        private void OnShow()
        {
            view.Show();
        }

        private void OnHide()
        {
            view.Hide();
        }
    }
}

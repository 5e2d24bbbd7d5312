/*
 * Keeps the music toggle in step with the audio settings model: the toggle is redrawn on register
 * and on each model refresh, while a click changes the model, not the view.
 */
using PrineRex.Audio;
using PrineRex.Strange;

namespace PrineRex.Settings
{
    public class MusicToggleMediator : TapButtonMediator<MusicToggle>
    {
        [Inject]
        private AudioSettingsModel audioSettingsModel;

        public override void OnRegister()
        {
            audioSettingsModel.OnRefresh += Refresh;
            base.OnRegister();
            // Draws the current setting at once instead of waiting for the next refresh.
            Refresh();
        }

        public override void OnRemove()
        {
            // Unsubscribes so the model stops calling back into a removed view.
            audioSettingsModel.OnRefresh -= Refresh;
            base.OnRemove();
        }

        protected override void OnClick()
        {
            audioSettingsModel.ToggleMusic();
        }

        private void Refresh()
        {
            view.SetActive(audioSettingsModel.MusicEnabled);
        }
    }
}

/*
 * Subscribes to the view's click event while registered. Each click plays the configured button
 * sound through the audio player, then runs OnClick. Subclasses override OnClick for the action,
 * or PlayClickSFX to change the sound.
 */
using PrineRex.Audio;

namespace PrineRex.Strange
{
    /// <summary>
    /// Each click of the button plays the click sound, then calls OnClick.
    /// </summary>
    public class TapButtonMediator<TButton> : TapMediator<TButton> where TButton : TapButton
    {
        [Inject] private AudioPlayerModel audioPlayerModel;
        [Inject] private AudioClipsConfig audioClipsConfig;

        public override void OnRegister()
        {
            view.OnClick += OnButtonClick;
        }

        public override void OnRemove()
        {
            view.OnClick -= OnButtonClick;
        }

        protected virtual void OnClick()
        {
        }

        protected virtual void PlayClickSFX()
        {
            audioPlayerModel.PlaySfx(audioClipsConfig.buttonClick);
        }

        private void OnButtonClick()
        {
            // The sound plays first, so it plays even if OnClick throws.
            PlayClickSFX();
            OnClick();
        }
    }
}

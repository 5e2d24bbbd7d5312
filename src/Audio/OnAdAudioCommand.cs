/*
 * Base for ad commands that mute music and later restore the earlier state without touching the
 * saved preference.
 */
using strange.extensions.command.impl;
using PrineRex.Strange;
using PrineRex.Utils.Structures;

namespace PrineRex.Audio
{
    public abstract class OnAdAudioCommand : TapCommand
    {
        [Inject]
        protected AudioSettingsModel audioSettingsModel;
        
        /// <summary>
        /// Static, so the separate mute and restore command instances share it. It stays false
        /// until a mute runs.
        /// </summary>
        private static bool lastMusicSetting;
        
        protected void MuteMusic()
        {
            // MusicEnabled reads the saved preference, which an unsaved mute leaves unchanged.
            lastMusicSetting = audioSettingsModel.MusicEnabled;
            SetMusic(false);
        }
        
        protected void RestoreMusic()
        {
            SetMusic(lastMusicSetting);
        }
        
        private void SetMusic(bool value)
        {
            audioSettingsModel.SetMusic(value, false);
        }
    }
}

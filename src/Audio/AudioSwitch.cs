/*
 * Two persisted flags for sfx and music, each stored under its own player prefs key and true by
 * default.
 */
using PrineRex.PlayerPrefs;

namespace PrineRex.Audio
{
    class AudioSwitch
    {
        private readonly BoolPP sfxEnabled = new BoolPP("PrineRex.Audio.SfxEnabled", true);
        private readonly BoolPP musicEnabled = new BoolPP("PrineRex.Audio.MusicEnabled", true);
        
        public void SetSfxEnabled(bool value)
        {
            sfxEnabled.Value = value;
        }
        
        public void SetMusicEnabled(bool value)
        {
            musicEnabled.Value = value;
        }

        /// <summary>
        /// Reads rely on BoolPP converting implicitly to bool.
        /// </summary>
        public bool MusicEnabled => musicEnabled;

        public bool SfxEnabled => sfxEnabled;
    }
}

/*
 * Asset that switches the audio mixer between four snapshots, one for each on/off combination of
 * sfx and music. It also exposes the sfx and music mixer groups.
 */
using UnityEngine;
using UnityEngine.Audio;

namespace PrineRex.Audio
{
    [CreateAssetMenu(fileName = "AudioManager", menuName = "PrineRex/AudioManager")]
    public class AudioManager : ScriptableObject
    {
        #pragma warning disable 0649
        [SerializeField]
        private AudioMixerSnapshot both;

        [SerializeField]
        private AudioMixerSnapshot sfx;

        [SerializeField]
        private AudioMixerSnapshot music;

        [SerializeField]
        private AudioMixerSnapshot none;

        [SerializeField]
        private AudioMixerGroup sfxGroup;

        [SerializeField]
        private AudioMixerGroup musicGroup;
        #pragma warning restore 0649

        /// <summary>
        /// Length of each snapshot transition in seconds; the default is 0.1.
        /// </summary>
        [SerializeField]
        private float transitionDuration = .1f;

        public AudioMixerGroup SfxGroup => sfxGroup;

        public AudioMixerGroup MusicGroup => musicGroup;

        /// <summary>
        /// AudioSettingsModel calls this on every refresh with the current flags.
        /// </summary>
        public void Refresh(bool sfxEnabled, bool musicEnabled)
        {
            // For example, sfx on with music off selects the sfx snapshot, and both off selects
            // none.
            if (sfxEnabled && musicEnabled)
            {
                both.TransitionTo(transitionDuration);
            }
            else if (sfxEnabled)
            {
                sfx.TransitionTo(transitionDuration);
            }
            else if (musicEnabled)
            {
                music.TransitionTo(transitionDuration);
            }
            else
            {
                none.TransitionTo(transitionDuration);
            }
        }
    }
}

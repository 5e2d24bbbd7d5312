// Stand-in for Unity's UnityEngine.AudioSource (the engine is not rebuilt here).
using UnityEngine.Audio;

namespace UnityEngine
{
    /// <summary>
    /// No sound is made; the source keeps what it plays and for how long.
    /// </summary>
    public class AudioSource : Behaviour
    {
        private bool playing;
        private float endTime;

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public float volume { get; set; } = 1f;

        public AudioMixerGroup outputAudioMixerGroup { get; set; }

        /// <summary>
        /// True from Play until Stop, or until the clip has played out when not looping.
        /// </summary>
        public bool isPlaying => playing && clip != null && (loop || Time.time < endTime);

        public void Play()
        {
            PlayDelayed(0f);
        }

        public void PlayDelayed(float delay)
        {
            playing = true;
            endTime = Time.time + delay + (clip != null ? clip.length : 0f);
        }

        public void Stop()
        {
            playing = false;
        }
    }
}

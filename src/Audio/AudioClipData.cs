/*
 * Serializable pairing of a clip with its playback volume.
 */
using System;
using UnityEngine;

namespace PrineRex.Audio
{
    [Serializable]
    public class AudioClipData
    {
        public AudioClip clip;
        /// <summary>
        /// Range only limits editing in the Inspector; the constructor accepts any value.
        /// </summary>
        [Range(0f, 1f)]
        public float volume = 1f;

        public AudioClipData(AudioClip clip = null, float volume = 1f)
        {
            this.clip = clip;
            this.volume = volume;
        }
    }
}

/*
 * Holds audio clip entries for UI sounds and an indexed set of result-star clips, exposed through
 * a bounds-checked lookup.
 */
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.Audio
{
    [CreateAssetMenu(fileName = "AudioClipsConfig", menuName = "PrineRex/AudioClipsConfig")]
    public class AudioClipsConfig : AbstractConfig
    {
        public AudioClipData buttonClick;
        public AudioClipData tabChange;
        public AudioClipData window;
        [SerializeField] private AudioClipData[] resultStars;

        public AudioClipData GetResultStarClip(int index)
        {
            // Any index outside the array gives null instead of an exception.
            if (index < 0 || index >= resultStars.Length)
            {
                return null;
            }
            return resultStars[index];
        }
    }
}

/*
 * Plays sounds through sources taken from AudioSourceFactory. Each sfx gets its own source, which
 * is handed back when the clip ends. Music uses a single looping source that each PlayMusic call
 * replaces.
 */
using System.Collections;
using JetBrains.Annotations;
using UnityEngine;
using PrineRex.Utils.Behaviours;

namespace PrineRex.Audio
{
    [UsedImplicitly]
    public class AudioPlayerModel
    {
        [Inject]
        private AudioSourceFactory audioSourceFactory;

        private AudioSource musicSource;

        public AudioSource PlaySfx(AudioClip clip, float volume = 1f, float delay = 0f)
        {
            return PlaySfx(new AudioClipData(clip, volume), delay);
        }
        
        public AudioSource PlaySfx(AudioClipData clipData, float delay = 0f)
        {
            var tmp = audioSourceFactory.GetSfxSource(clipData.volume);
            tmp.clip = clipData.clip;
            tmp.PlayDelayed(delay);

            // The release waits for clip length plus delay, so a 2 s clip with a 0.5 s delay is
            // released after 2.5 s.
            CoroutineManager.StartCoroutine(ReleaseInstanceCor(tmp, clipData.clip.length + delay));

            return tmp;
        }

        private IEnumerator ReleaseInstanceCor(AudioSource source, float delay)
        {
            yield return new WaitForSeconds(delay);

            audioSourceFactory.ReleaseInstance(source);
        }

        public AudioSource PlayMusic(AudioClip clip, float volume = 1f)
        {
            // The previous music source is stopped and returned before a new one is taken, so only
            // one music source is held.
            if (musicSource != null)
                audioSourceFactory.ReleaseInstance(musicSource);
            
            musicSource = audioSourceFactory.GetMusicSource(volume);
            musicSource.clip = clip;
            musicSource.Play();

            return musicSource;
        }
    }
}

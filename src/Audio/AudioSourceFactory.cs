/*
 * Factory that hands out AudioSource instances, setting looping, volume and mixer group on each
 * one taken.
 */
using UnityEngine;
using PrineRex.Strange;

namespace PrineRex.Audio
{
    public class AudioSourceFactory : TapFactory<AudioSource>
	{
		[Inject]
		private AudioManager audioManager;
		
		public AudioSource GetMusicSource(float volume = 1f)
		{
			var tmp = GetInstance();
			tmp.loop = true;
			tmp.volume = volume;
            tmp.outputAudioMixerGroup = audioManager.MusicGroup;
			return tmp;
		}

		public AudioSource GetSfxSource(float volume = 1f)
		{
			var tmp = GetInstance();
			tmp.loop = false;
			tmp.volume = volume;
            tmp.outputAudioMixerGroup = audioManager.SfxGroup;
			return tmp;
		}
		
		/// <summary>
		/// Stops playback and clears the clip before handing the source back to the base factory,
		/// so a reused source starts empty.
		/// </summary>
		public override void ReleaseInstance(AudioSource instance)
		{
        	instance.Stop();
        	instance.clip = null;

			base.ReleaseInstance(instance);
		}
	}
}

/*
 * Keeps the sfx and music preferences in AudioSwitch. Every change pushes them to AudioManager's
 * mixer snapshots and then fires OnRefresh.
 */
using JetBrains.Annotations;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.Audio
{
	[UsedImplicitly]
	public class AudioSettingsModel
	{
		[Inject]
		private AudioManager audioManager;

		private readonly AudioSwitch audioSwitch = new AudioSwitch();

		public UnityAction OnRefresh;
		
		public void Init()
		{
			Refresh();
		}

		public void ToggleSfx()
		{
			SetSfx(!SfxEnabled);
		}
		
		public void ToggleMusic()
		{
			SetMusic(!MusicEnabled, true);
		}

		public void SetSfx(bool enabled)
		{
			audioSwitch.SetSfxEnabled(enabled);
			Refresh();
		}

		/// <summary>
		/// With save false, only the mixer changes. The stored preference and MusicEnabled stay as
		/// they were, which the ad mute and restore commands rely on.
		/// </summary>
		public void SetMusic(bool enabled, bool save = true)
		{
			if (save)
			{
				audioSwitch.SetMusicEnabled(enabled);
				Refresh();
			}
			else
			{
				Refresh(enabled);
			}
		}

		public bool SfxEnabled => audioSwitch.SfxEnabled;
		
		public bool MusicEnabled => audioSwitch.MusicEnabled;
		
		private void Refresh()
		{
			Refresh(audioSwitch.MusicEnabled);
		}
		
		private void Refresh(bool musicEnabled)
		{
			audioManager.Refresh(audioSwitch.SfxEnabled, musicEnabled);
			OnRefresh.Dispatch();
		}
	}
}

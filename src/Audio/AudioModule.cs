/*
 * Wires audio: binds the scene's AudioSourceFactory and the first AudioManager asset under
 * Resources, and makes the settings and player models singletons. It also maps ad, window and tab
 * signals to commands that mute music, restore it or play sounds.
 */
using strange.framework.impl;
using UnityEngine;
using strange.extensions.mediation.impl;
using PrineRex.Ads;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Windows;

namespace PrineRex.Audio
{
	public class AudioModule : ContextModule
	{
		public override void MapBindings()
		{
			injectionBinder.Bind<AudioSourceFactory>().ToValue(Object.FindObjectOfType<AudioSourceFactory>());
			// Needs at least one AudioManager asset in Resources, since indexing [0] throws on an
			// empty result.
			injectionBinder.Bind<AudioManager>().ToValue(Resources.LoadAll<AudioManager>(string.Empty)[0]);
			
			injectionBinder.Bind<AudioSettingsModel>().ToSingleton();
			injectionBinder.Bind<AudioPlayerModel>().ToSingleton();
			
            this.BindSignalToCommand<AdShownSignal, MuteMusicCommand>();
			this.BindSignalToCommand<AdCompleteSignal, RestoreMusicCommand>();
			
			// SFX
			this.BindSignalToCommand<WindowShownSignal, PlayWindowSfxCommand>();
			this.BindSignalToCommand<WindowHiddenSignal, PlayWindowSfxCommand>();
			
			this.BindSignalToCommand<TabShowingSignal, PlayTabChangeSfxCommand>();
		}
		
		public override void Initialize()
		{
			// Applies the saved sfx and music flags to the mixer at startup.
			this.GetInstance<AudioSettingsModel>().Init();
		}
	}
}

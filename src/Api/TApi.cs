/*
 * Static entry point for gameplay code. Init fetches the gameplay, audio player and audio manager
 * instances from the injector. The other members forward sound and game-result calls to those
 * instances, and the class holds shared values: the current level, skin, hint callbacks and safe
 * area.
 */
using UnityEngine;
using strange.extensions.injector.api;
using UnityEngine.Audio;
using UnityEngine.Events;
using PrineRex.Audio;
using PrineRex.Gameplay;
using PrineRex.Utils.Structures;

namespace PrineRex.Api
{
	public static class TApi
	{
		private static GameplayModel gameplayModel;
		private static AudioPlayerModel audioPlayerModel;
		private static AudioManager audioManager;
		
		private static Rect safeArea = Rect.zero;

		public static Tuple<int,int> currentLevel = new Tuple<int,int>(-1,-1);

		public static string currentSkin = string.Empty;
		
		public static UnityAction HintsActivated;
		public static UnityAction HintsDeactivated;
		
		/// <summary>
		/// Must run before PlaySfx or SFXGroup, which use the fetched instances directly.
		/// </summary>
		public static void Init(IInjectionBinder injectionBinder)
		{
			gameplayModel = injectionBinder.GetInstance<GameplayModel>();
			audioPlayerModel = injectionBinder.GetInstance<AudioPlayerModel>();
			audioManager = injectionBinder.GetInstance<AudioManager>();
		}
		
		public static AudioSource PlaySfx(AudioClip clip, float volume = 1f, float delay = 0f)
		{
			return audioPlayerModel.PlaySfx(clip, volume, delay);
		}

		public static AudioSource PlaySfx(AudioClipData clipData, float delay = 0f)
		{
			return audioPlayerModel.PlaySfx(clipData, delay);
		}

		public static AudioMixerGroup SFXGroup => audioManager.SfxGroup;
		
		public static void StarsChanged(int stars, int totalStars)
		{
			// Before Init, gameplayModel is null, so the call does nothing.
			if (gameplayModel != null)
				gameplayModel.StarsChanged(stars, totalStars);
		}

		/// <summary>
		/// The parameterless overloads pass zero stars and zero total stars.
		/// </summary>
		public static void StarsChanged()
		{
			StarsChanged(0,0);
		}

		public static void GameplayWon(int stars, int totalStars)
		{
			if (gameplayModel != null)
				gameplayModel.GameplayWon(stars, totalStars);
		}

		public static void GameplayWon()
		{
			GameplayWon(0,0);
		}

		public static Rect SafeArea
		{
			get
			{
				// Until a non-zero rect is assigned, this reports the full screen, for example (0,
				// 0, 1080, 1920).
				if (safeArea == Rect.zero)
				{
					return new Rect(0f, 0f, Screen.width, Screen.height);
				}
				
				return safeArea;
			}
			
			set => safeArea = value;
		}
	}
}

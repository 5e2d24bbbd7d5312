/*
 * Tracks the star pack. A level unlocks when the star count collected from LevelPacksModel reaches
 * that level's threshold in the config. Completion is kept in a JSON save named StarPack.Save, and
 * SetLevelCompleted writes it, saves, and raises OnRefresh with the level ID. The progress
 * properties walk the thresholds in order until they reach the first locked level.
 */
using PrineRex.Utils.Extensions;
using JetBrains.Annotations;
using PrineRex.Strange;
using PrineRex.Utils.Structures;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.LevelPacks
{
	[UsedImplicitly]
	public class StarPackModel : JSONSave<LevelPackSaveData>
	{
		[Inject] private LevelPacksConfig levelPacksConfig;
		[Inject] private LevelPacksModel levelPacksModel;

		public UnityAction<int> OnRefresh;

		public StarPackModel() : base("StarPack.Save"){}

		
		public bool IsLevelUnlocked(int levelID)
		{
			return levelPacksModel.NumCollectedStars() >= levelPacksConfig.starPack.GetNumStarsToUnlock(levelID);
		}

		public int CurrentLevel
		{
			get
			{
				// Returns the first level that is unlocked, has a locked next level, and is not
				// completed, or -1 if there is none. Past the last level the threshold is
				// int.MaxValue, so the final level's successor always reads as locked.
				for(int i = 0; i < levelPacksConfig.starPack.NumLevels; i++)
					if( IsLevelUnlocked(i) && !IsLevelUnlocked(i+1) && !save.GetLevel(i).IsCompleted )
						return i;
				
				return -1;
			}
		}

		public void SetLevelCompleted(int levelID)
		{
			// Stars is set to 0 rather than -1, which marks the level completed without tracking a
			// star count for it.
			save.GetLevel(levelID).Stars = 0;
			Save();

			OnRefresh.Dispatch(levelID);
		}

		public bool IsLevelCompleted(int levelID)
		{
			return save.GetLevel(levelID).IsCompleted;
		}

		public int NumCompletedLevels
		{
			get
			{
				int completedLevels = 0;
				for(int i = 0; i < save.NumLevels; i++)
					if( save.GetLevel(i).IsCompleted )
						completedLevels++;

				return completedLevels;
			}
		}

		public int TotalStarsToNextLevel
		{
			get
			{
				var packData = levelPacksConfig.starPack;
				int starsBeforeLevel = 0;
				
				for( int i = 0; i < packData.NumLevels; ++i )
				{
					int numStarsToUnlock = packData.GetNumStarsToUnlock(i);
					// Returns the gap between the first locked threshold and the previous one. For
					// example, thresholds 0, 5 and 12 with 7 stars give 12 - 5 = 7; when every
					// level is unlocked the result is 0.
					if( !IsLevelUnlocked(i) )
						return numStarsToUnlock - starsBeforeLevel;

					starsBeforeLevel = numStarsToUnlock;
				}

				return 0;
			}
		}

		public int CurrentStarsToNextLevel
		{
			get
			{
				var packData = levelPacksConfig.starPack;
				int starsBeforeLevel = 0;
				
				for( int i = 0; i < packData.NumLevels; ++i )
				{
					int numStarsToUnlock = packData.GetNumStarsToUnlock(i);
					int numStars = levelPacksModel.NumCollectedStars();
					
					// Uses the same walk but returns the stars earned since the previous
					// threshold. With thresholds 0, 5 and 12 and 7 stars, that is 7 - 5 = 2, which
					// reads as 2 of 7 next to TotalStarsToNextLevel.
					if( !IsLevelUnlocked(i) )
						return numStars - starsBeforeLevel;

					starsBeforeLevel = numStarsToUnlock;
				}

				return 0;
			}
		}
	}
}

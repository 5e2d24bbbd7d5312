/*
 * Saves per-level star counts under "LevelPacks.Save" and derives progression from them. A level
 * is unlocked once the level before it, or the last level of the previous pack, is completed. Star
 * pack queries are passed to StarPackModel throughout. Completion keeps the best star count, saves
 * at once and notifies OnRefresh.
 */
using PrineRex.LevelPacks.Controller;
using PrineRex.Utils.Extensions;
using JetBrains.Annotations;
using PrineRex.Strange;
using PrineRex.Utils.Structures;
using UnityEngine;
using UnityEngine.Events;

namespace PrineRex.LevelPacks
{
	[UsedImplicitly]
	public class LevelPacksModel : JSONSave<LevelPacksSave>
	{
		[Inject] private LevelPacksConfig levelPacksConfig;
		[Inject] private StarPackModel starPackModel;

		public UnityAction<int, int> OnRefresh;

		public LevelPacksModel() : base("LevelPacks.Save"){}

		public int CurrentPack()
		{
			//iterate each pack and check if the first level is unlocked
			for( int i = 0; i < save.NumPacks; ++i )
				if(!IsLevelUnlocked(i, 0))
					return Mathf.Max(0, i-1);

			// Reached when every pack's first level is unlocked, so the last pack is current.
			return Mathf.Max(0, save.NumPacks - 1);
		}

		public int CurrentLevel(int packID)
		{
			if( packID == StarPack.ID )
				return starPackModel.CurrentLevel;
			
			// Returns the level just before the first locked one. For example, levels 0 to 4
			// unlocked and 5 locked gives 4.
			for( int i = 0; i < levelPacksConfig.GetPack(packID).NumLevels; ++i )
				if(!IsLevelUnlocked(packID, i))
					return Mathf.Max(0, i-1);

			// A pack with no levels yields -1 here, which the overall CurrentLevel rejects.
			return levelPacksConfig.GetPack(packID).NumLevels - 1;
		}

		public Tuple<int, int> CurrentLevel()
		{
			int packID = CurrentPack();
			int levelID = CurrentLevel(packID);
			
			if(packID < 0) return null;
			if(levelID < 0) return null;
			if( packID < levelPacksConfig.NumPacks && levelID < levelPacksConfig.GetPack(packID).NumLevels )
				return new Tuple<int, int>(packID, levelID);
			
			return null;
		}

		public Tuple<int, int> NextLevel(Tuple<int, int> level)
		{
			return NextLevel(level.first, level.second);
		}

		public Tuple<int, int> NextLevel(int packID, int levelID)
		{
			var packData = levelPacksConfig.GetPack(packID);

			if( packID == StarPack.ID )
			{
				//if the next star level is unlocked, go to it
				//otherwise go to current level
				if( starPackModel.IsLevelUnlocked(levelID+1) )
					return new Tuple<int, int>(packID, levelID + 1);

				return CurrentLevel();
			}
			
			//if there is a next level in the current pack, return it
			if( levelID+1 < packData.NumLevels )
				return new Tuple<int, int>(packID, levelID+1);

			//if not, iterate through the next packs until theres one with levels
			for( int i = packID+1; i < levelPacksConfig.NumPacks; ++i )
				if (levelPacksConfig.GetPack(i).NumLevels > 0)
					return new Tuple<int, int>(i, 0);

			//didnt find next level
			return null;
		}

		public int SetLevelCompleted(int packID, int levelID, int stars)
		{
			if( packID == StarPack.ID )
			{
				starPackModel.SetLevelCompleted(levelID);
				return 0;
			}
			
			int before = save.GetPack(packID).GetLevel(levelID).Stars;
			// Keeps the best result: replaying with fewer stars leaves the saved count as it was
			// and returns 0.
			int newStars = Mathf.Max(before, stars);

			save.GetPack(packID).GetLevel(levelID).Stars = newStars;
			Save();

			// Listeners are notified only after the save.
			OnRefresh.Dispatch(packID, levelID);

			//return points earned
			return newStars - before;
		}

		public bool IsLevelCompleted(int packID, int levelID)
		{
			if (packID == StarPack.ID)
				return starPackModel.IsLevelCompleted(levelID);
			
			return save.GetPack(packID).GetLevel(levelID).IsCompleted;
		}

		public bool IsLevelUnlocked(int packID, int levelID)
		{
			if( packID == StarPack.ID )
				return starPackModel.IsLevelUnlocked(levelID);
			
			// The very first regular level is always unlocked. This also keeps the levelID == 0
			// branch below from reading pack -1.
			if( packID == 0 && levelID == 0) return true;
			
			
			//if its the first level of a pack, return wether the last level of the previous pack is completed
			if( levelID == 0 )
			{
				var prevPackSave = save.GetPack(packID-1);
				var prevPackData = levelPacksConfig.GetPack(packID -1);
				// A previous pack with no levels keeps this pack locked.
				return prevPackData.NumLevels > 0 && prevPackSave.GetLevel(prevPackData.NumLevels-1).IsCompleted;
			}
			
			//if it's any other level, return wether the previous level is completed
			var packData = levelPacksConfig.GetPack(packID);
			return packData.NumLevels > 0 && save.GetPack(packID).GetLevel(levelID-1).IsCompleted;
		}

		public bool IsPackUnlocked(int packID)
		{
			return IsLevelUnlocked(packID, 0);
		}

		public int NumCompletedLevels(int packID)
		{
            if (packID == StarPack.ID)
                return starPackModel.NumCompletedLevels;
			
			var packSave = save.GetPack(packID);

			//iterate through packSave levels until one is not completed
			for( int i = 0; i < packSave.NumLevels; ++i )
				if( !packSave.GetLevel(i).IsCompleted )
					return i;
			
			//all levels are complete
			return packSave.NumLevels;
		}
		public int NumCompletedLevels()
		{
			int numCompleted = 0;
			
			// Counting stops at the first pack with no completed level, so completions in later
			// packs are not added.
			for( int packID = 0; packID < save.NumPacks; packID++ )
			{
				int numCompletedInPack = NumCompletedLevels(packID);
				if( numCompletedInPack == 0 )
					return numCompleted;

				numCompleted += numCompletedInPack;
			}
			
			return numCompleted;
		}

		public int NumCollectedStars(int packID, int levelID)
		{
            if (packID == StarPack.ID)
                return 0;
            
			// Taking the max with 0 means a negative stored count adds nothing.
			return Mathf.Max(0, save.GetPack(packID).GetLevel(levelID).Stars);
		}

		public int NumCollectedStars(int packID)
		{
            if (packID == StarPack.ID)
                return 0;

			var packSave = save.GetPack(packID);
			int stars = 0;
			for( int i = 0; i < packSave.NumLevels; ++i )
				stars += NumCollectedStars(packID, i);

			return stars;
		}
		public int NumCollectedStars()
		{
			int stars = 0;
			for( int i = 0; i < save.NumPacks; ++i )
				stars += NumCollectedStars(i);

			return stars;
		}
	}
}

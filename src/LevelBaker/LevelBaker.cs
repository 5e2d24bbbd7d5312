/*
 * Fills a level pack with generated levels, one slot at a time. Bake picks the last index to fill,
 * and BakeIncrementally walks forward to the first empty slot, asks the generator for a seed and
 * returns. OnSeedFound stores a new level asset in that slot, writes it to directory and resumes
 * the walk. Baking is therefore a chain of generator callbacks rather than one loop, and Start
 * must have subscribed before Bake runs.
 */
using UnityEngine;
using PrineRex.LevelPacks;
using PrineRex.Utils.Files;

namespace PrineRex.LevelBaker
{
	public class LevelBaker : MonoBehaviour 
	{
		public LevelPacksConfig levelPacksConfig;
		
		public string directory = string.Empty;

		public int generatorParametersID;
		public int levelPackID;

		public int fillUpTo;
		public bool enlargePackSize;

		private int levelID;
		private int targetMaxID;

		private LevelPackData levelPackData;

		private int levelCountInPreviousPacks;

		/// <summary>
		/// This is the global level number: all levels in earlier packs plus levelID, cached in
		/// levelCountInPreviousPacks. With packs of 10 and 12 levels, levelPackID 2 and levelID 3,
		/// it gives 25.
		/// </summary>
		int realLevelID {
			get {
				if( levelCountInPreviousPacks == 0 )
				{
					for( int i = 0; i < levelPackID; ++i )
						levelCountInPreviousPacks += levelPacksConfig.GetPack(i).NumLevels;
				}
				return levelCountInPreviousPacks + levelID;
			}
		} 
		
		void Start()
		{
			AbstractLevelGeneratorWrapper.SeedFound += OnSeedFound;
		}

		public void Bake()
		{
			levelPackData = levelPacksConfig.GetPack(levelPackID);
			// With fillUpTo 30 on a 20-level pack, targetMaxID is 30 only when enlargePackSize is
			// set, otherwise 19.
			if( fillUpTo < levelPackData.NumLevels || enlargePackSize )
				targetMaxID = fillUpTo;
			else
				targetMaxID = levelPackData.NumLevels-1;

			levelID = 0;
			levelCountInPreviousPacks = 0;
			BakeIncrementally();
		}

		private void BakeIncrementally()
		{
			while( levelID <= targetMaxID )
			{
				// Slots that already hold a level are skipped, so baking again only fills gaps.
				if( levelPackData.GetLevel(levelID) == null )
				{
					AbstractLevelGeneratorWrapper.GenerateSeed(realLevelID, generatorParametersID);
					return;
				}

				++levelID;
			}

			Debug.Log("[LevelBaker] Bake complete.");
		}

		private void OnSeedFound(int parametersID, int seed, int starCount)
		{
			var level = ScriptableObject.CreateInstance<BakedLevelConfig>();
			level.name = "Level" + realLevelID;
			level.seed = seed;
			level.parametersID = parametersID;
			level.stars = starCount;
			levelPackData.SetLevel(levelID, level);
			AssetFile.Write(directory, level);

			++levelID;
			BakeIncrementally();
		}

		void OnDestroy()
		{
			AbstractLevelGeneratorWrapper.SeedFound -= OnSeedFound;
		}
	}
}

/*
 * Asset holding the ordered regular packs plus a separate star pack, addressed by pack id.
 * StarPack.ID selects the star pack, and other ids index the list.
 */
using System.Collections.Generic;
using PrineRex.Config;
using PrineRex.Strange;
using PrineRex.Utils.Structures;
using UnityEngine;

namespace PrineRex.LevelPacks
{
	[CreateAssetMenu(fileName = "LevelPacksConfig", menuName = "PrineRex/LevelPacksConfig")]
	public class LevelPacksConfig : AbstractConfig
	{
		[SerializeField] private List<LevelPackData> levelPacks;
		public StarPackData starPack;

		public LevelConfig GetLevel(int packID, int levelID)
		{
			if(packID == StarPack.ID) return starPack.GetLevel(levelID);

			var packData = GetPack(packID);
			return packData == null ? null : packData.GetLevel(levelID);
		}

		public LevelConfig GetLevel(Tuple<int, int> level)
		{
			return GetLevel(level.first, level.second);
		}
		
		public LevelPackData GetPack(int packID)
		{
			if( packID == StarPack.ID ) return starPack;
			// Out-of-range ids give null rather than throwing, so GetLevel returns null for them
			// too.
			return packID < 0 || packID >= this.NumPacks ? null : levelPacks[packID];
		}
		
		public int NumPacks{ get{ return levelPacks.Count; } }

		/// <summary>
		/// -1 means not yet computed. The sum over regular packs only is cached on first read and
		/// never recomputed.
		/// </summary>
		private int totalStars = -1;
		public int TotalStars
		{
			get
			{
				TryCacheTotalStars();
				return totalStars;
			}
		}
		private void TryCacheTotalStars()
		{
			if( totalStars == -1 )
			{
				totalStars = 0;
				foreach( var pack in levelPacks)
					totalStars += pack.TotalStars;
			}
		}
	}
}

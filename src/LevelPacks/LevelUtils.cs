/*
 * Formats a level name as "pack-level" with both numbers shown one-based, so pack 0 level 4
 * becomes "1-5". The star pack uses "★" in place of the pack number, so star level 2 becomes
 * "★-3".
 */
using PrineRex.Utils.Structures;
using UnityEngine;

namespace PrineRex.LevelPacks
{
	public static class LevelUtils
	{
		public static string GetLevelName(Tuple<int, int>level)
		{
			return GetLevelName(level.first, level.second);
		}

		public static string GetLevelName(int packID, int levelID)
		{
			return packID == StarPack.ID ? GetLevelName("★", levelID) : GetLevelName((packID + 1).ToString(), levelID);
		}
		
		private static string GetLevelName(string packName, int levelID)
		{
			return packName + "-" + (levelID + 1);
		}
	}
}

/*
 * Holds the pack, level and star counts of a won level, which are fixed at construction, plus a
 * star-level record that is assigned separately.
 */
using UnityEngine;

namespace PrineRex.Gameplay
{
	public class GameplayWinData
	{
		public readonly int packID;
		public readonly int levelID;
		public readonly int stars;
		public readonly int totalStars;

		/// <summary>
		/// Not set by the constructor and not readonly, so callers may fill it in after
		/// construction.
		/// </summary>
		public StarLevelWinData starLevelWinData;

		public GameplayWinData(int packID, int levelID, int stars , int totalStars)
		{
			this.packID = packID;
			this.levelID = levelID;
			this.stars = stars;
			this.totalStars = totalStars;
		}
	}
}

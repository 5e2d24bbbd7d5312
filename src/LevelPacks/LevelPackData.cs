/*
 * Holds a serialized pack of levels with a title and colour, giving range-checked access to levels
 * and a lazily summed star total.
 */
using System;
using JetBrains.Annotations;
using PrineRex.Utils.ReorderableList;
using UnityEngine;
using UnityEngine.Assertions;

namespace PrineRex.LevelPacks
{
	[Serializable]
	public class LevelPackData
	{
		[UsedImplicitly]
		public string title;

		[Space]
		[UsedImplicitly]
		[Reorderable]
		[SerializeField]
		private LevelPackDataList levels;

		[UsedImplicitly]
		public Color color = Color.white;

		/// <summary>
		/// -1 marks the total as not yet counted.
		/// </summary>
		private int totalStars = -1;
		public LevelConfig GetLevel(int levelID)
		{
			// An out-of-range id yields null instead of throwing.
			if (levelID < 0 || levelID >= NumLevels)
				return null;

			return levels[levelID];
		}

		public int NumLevels => levels.Count;

		public void SetLevel(int id, LevelConfig level)
		{
			// Any id at or past Count appends, so id 7 in a three-level pack lands at index 3.
			if (levels.Count <= id)
				levels.Add(level);
			else
				levels[id] = level;
			// The star total is counted again on its next read.
			totalStars = -1;
		}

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
			if (totalStars != -1)
				return;

			totalStars = 0;

			// Null entries add no stars.
			foreach (var level in levels)
				if (level != null)
					totalStars += level.stars;
		}
	}
}

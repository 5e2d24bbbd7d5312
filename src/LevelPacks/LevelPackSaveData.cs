/*
 * Per-level save records for one pack, serialized as a list indexed by level ID.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

namespace PrineRex.LevelPacks
{
	[Serializable]
	public class LevelPackSaveData
	{
		[SerializeField, UsedImplicitly] private List<LevelSaveData> levels = new List<LevelSaveData>();
		
		public LevelSaveData GetLevel(int levelID)
		{
			if(levelID < 0) return null;

			// Grows the list with fresh, uncompleted records up to levelID, so any non-negative ID
			// is valid. For example, with 2 entries, GetLevel(4) adds three records.
			for( int i = this.NumLevels; i <= levelID; ++i)
				levels.Add(new LevelSaveData());

			return levels[levelID];
		}
		
		public int NumLevels{ get{ return levels.Count; } }
	}
}

/*
 * Star pack config listing how many collected stars unlock each level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PrineRex.LevelPacks
{
	[Serializable]
	public class StarPackData : LevelPackData
	{
		[SerializeField] private List<int> starsToUnlock;
		
		public int GetNumStarsToUnlock(int levelID)
		{
			// Levels past the end of the list return int.MaxValue, which no star count reaches, so
			// they stay locked.
			if(levelID >= starsToUnlock.Count)
				return int.MaxValue;

			return starsToUnlock[levelID];
		}
	}
}

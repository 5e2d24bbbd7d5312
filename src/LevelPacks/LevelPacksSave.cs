/*
 * Save records for all packs, serialized as a list indexed by pack ID.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using PrineRex.Strange;
using PrineRex.Utils.Structures;
using UnityEngine;

namespace PrineRex.LevelPacks
{
	[Serializable]
	public class LevelPacksSave
	{
		[SerializeField, UsedImplicitly] private List<LevelPackSaveData> packs = new List<LevelPackSaveData>();
		
		public LevelPackSaveData GetPack(int packID)
		{
			if(packID < 0) return null;

			// Missing packs are created on demand, so GetPack returns a record for any
			// non-negative ID. A negative ID returns null.
			for( int i = this.NumPacks; i <= packID; ++i)
				packs.Add(new LevelPackSaveData());

			return packs[packID];
		}
		
		public int NumPacks{ get{ return packs.Count; } }
	}
}

/*
 * Saved star count for one level.
 */
using System;
using UnityEngine;

namespace PrineRex.LevelPacks
{
	[Serializable]
	public class LevelSaveData
	{
		/// <summary>
		/// A value of -1 marks an unplayed level; any value of 0 or more counts as completed.
		/// </summary>
		[SerializeField] private int stars = -1;

		public bool IsCompleted{ get{ return stars >= 0; } }

		public int Stars
		{
			get{ return stars; }
			set{ stars = value; }
		}
	}
}

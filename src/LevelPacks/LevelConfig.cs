/*
 * Base asset for a level, holding its star value and a tutorial flag.
 */
using JetBrains.Annotations;
using UnityEngine;

namespace PrineRex.LevelPacks
{

	public abstract class LevelConfig : ScriptableObject
	{
		[UsedImplicitly]
		public int stars = 0;

		[UsedImplicitly]
		public bool isTutorial = false;
	}
}

/*
 * Holds the star count and the target given at construction, then passes both to the window's
 * SetData when Construct runs. The values are fixed before the window exists.
 */
using UnityEngine;
using PrineRex.LevelPacks;
using PrineRex.Windows;

namespace PrineRex.LevelPackLocked
{
	public class StarPackLockedWindowConstructor : IWindowConstructor<StarPackLockedWindow>
	{
		private readonly int stars;
		private readonly int totalStars;

		public StarPackLockedWindowConstructor(int stars, int totalStars)
		{
			this.stars = stars;
			this.totalStars = totalStars;	
		}

		public void Construct(StarPackLockedWindow window)
		{
			window.SetData(stars, totalStars);
		}
	}
}

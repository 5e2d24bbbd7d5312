/*
 * Fills a locked pack window for one pack. The pack ID is fixed at construction, and Construct
 * looks that pack up in the injected config and tints the window background with its color.
 */
using UnityEngine;
using PrineRex.LevelPacks;
using PrineRex.Windows;

namespace PrineRex.LevelPackLocked
{
	public class LevelPackLockedWindowConstructor : IWindowConstructor<LevelPackLockedWindow>
	{
		[Inject] private LevelPacksConfig levelPacksConfig;

		private readonly int packID;

		public LevelPackLockedWindowConstructor(int packID)
		{
			this.packID = packID;
		}

		public void Construct(LevelPackLockedWindow window)
		{
			window.SetColor(levelPacksConfig.GetPack(packID).color);
		}
	}
}

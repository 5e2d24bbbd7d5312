/*
 * Window for a locked pack whose only setting is its background color, applied through SetColor.
 */
using UnityEngine;
using UnityEngine.UI;
using PrineRex.Windows;

namespace PrineRex.LevelPackLocked
{
	public class LevelPackLockedWindow : Window
	{
		[SerializeField] private Image background;

		public void SetColor(Color color)
		{
			background.color = color;
		}

	}
}

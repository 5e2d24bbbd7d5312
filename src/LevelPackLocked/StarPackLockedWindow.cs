/*
 * Shows star progress on the locked star window; for example, stars 7 and totalStars 12 display as
 * (★ 7/12).
 */
using UnityEngine;
using UnityEngine.UI;
using PrineRex.Windows;

namespace PrineRex.LevelPackLocked
{
	public class StarPackLockedWindow : Window
	{
		[SerializeField] private Text counterText;

		public void SetData(int stars, int totalStars)
		{
			counterText.text = "(★ " + stars + "/" + totalStars + ")";
		}
	}
}

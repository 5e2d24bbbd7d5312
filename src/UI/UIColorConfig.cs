/*
 * Asset holding the four palette colours, each white by default, which can be created from the
 * PrineRex/UIColorConfig asset menu.
 */
using PrineRex.Config;
using UnityEngine;

namespace PrineRex.UI
{
	[CreateAssetMenu(fileName = "UIColorConfig", menuName = "PrineRex/UIColorConfig")]
	public class UIColorConfig : AbstractConfig
	{
		public Color normalColor = Color.white;
		public Color accentColor1 = Color.white;
		public Color accentColor2 = Color.white;
		public Color accentColor3 = Color.white;
	}
}

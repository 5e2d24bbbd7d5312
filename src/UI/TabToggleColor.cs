/*
 * Gives the TabToggle required on this object the normal and first accent palette colours.
 */
using PrineRex.Tab;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.UI
{
    [RequireComponent(typeof(TabToggle))]
    public class TabToggleColor : UIColor
    {
        public override void Apply()
        {
            GetComponent<TabToggle>().SetColors(Colors.normalColor, Colors.accentColor1);
        }
    }
}

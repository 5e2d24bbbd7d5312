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
            // The normal colour is passed first and accent 1 second.
            GetComponent<TabToggle>().SetColors(Colors.normalColor, Colors.accentColor1);
        }
    }
}

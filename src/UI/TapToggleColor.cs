/*
 * Sets the second accent colour as the active colour of the TapToggle required on this object.
 */
using PrineRex.Strange;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.UI
{
    [RequireComponent(typeof(TapToggle))]
    public class TapToggleColor : UIColor
    {
        public override void Apply()
        {
            GetComponent<TapToggle>().SetActiveColor(Colors.accentColor2);
        }
    }
}

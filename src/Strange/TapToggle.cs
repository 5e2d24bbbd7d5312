using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Strange
{
    /// <summary>
    /// A button whose active image shows, in the active colour, only while the toggle is active.
    /// </summary>
    public class TapToggle : TapButton
    {
        [SerializeField] private Image activeImage;

        public void SetActive(bool active)
        {
            activeImage.gameObject.SetActive(active);
        }

        public void SetActiveColor(Color color)
        {
            activeImage.color = color;
        }
    }
}

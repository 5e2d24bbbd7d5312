using PrineRex.Strange;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Tab
{
    /// <summary>
    /// Tab bar button: icon and label take the active colour while its tab shows.
    /// </summary>
    public class TabToggle : TapButton
    {
        public TabType tabType;
        [SerializeField] private Image icon;
        [SerializeField] private Text label;

        private Color normalColor = Color.white;
        private Color activeColor = Color.white;
        private bool isActive;

        /// <summary>
        /// The bar is lower during gameplay, so the label hides and only the icon stays.
        /// </summary>
        public void SetGameplayMode(bool isGameplay)
        {
            label.gameObject.SetActive(!isGameplay);
        }

        public void SetActive(bool active)
        {
            isActive = active;
            Refresh();
        }

        public void SetColors(Color normalColor, Color activeColor)
        {
            this.normalColor = normalColor;
            this.activeColor = activeColor;
            Refresh();
        }

        private void Refresh()
        {
            var color = isActive ? activeColor : normalColor;
            icon.color = color;
            label.color = color;
        }
    }
}

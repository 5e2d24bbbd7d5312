/*
 * Sets the hint button's look. SetHintCount writes the count, hides the number when the count is
 * zero or below, and picks the counted or plain background. SetActive sets the background alpha to
 * 0.35 when active and 0.17 when not.
 */
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.Gameplay.UI
{
    public class HintsButton : TapButton
    {
        [SerializeField] private Image background;
        [SerializeField] private Text numHintsText;
        [SerializeField] private Sprite normalBackround;
        [SerializeField] private Sprite countBackround;

        public void SetHintCount(int count)
        {
            numHintsText.text = count.ToString();
            numHintsText.gameObject.SetActive(count > 0);
            background.sprite = count > 0 ? countBackround : normalBackround;
        }

        public void SetActive(bool active)
        {
            background.SetAlpha(active ? 0.35f : 0.17f);
        }
    }
}

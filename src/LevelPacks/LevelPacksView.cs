/*
 * Puts level pack buttons in the scrolling list and sets its scroll position. Each button is
 * inserted at sibling index 1. Buttons therefore end up in reverse order after the container's
 * first child. For example, A, B, C become first child, C, B, A.
 */
using System.Collections.Generic;
using PrineRex.Strange;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.LevelPacks
{
    [RequireComponent(typeof(ScrollRect))]
    public class LevelPacksView : TapView
    {
        [SerializeField] Transform container;

        public void SetButtons(IEnumerable<LevelPackButton> buttons)
        {
            foreach (var packButton in buttons)
            {
                packButton.transform.SetParent(container);
                packButton.transform.localScale = Vector3.one;
                packButton.transform.SetSiblingIndex(1);
            }

            GetComponent<ScrollRect>().enabled = true;
        }

        public void SetScrollPosition(float normalizedPosition)
        {
           // The same normalized value is used for both the horizontal and the vertical scroll.
           GetComponent<ScrollRect>().normalizedPosition = normalizedPosition * Vector2.one;
        }
    }
}

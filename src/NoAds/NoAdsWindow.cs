/*
 * Window that takes ready-made product buttons, moves them under itself and resets their scale to
 * one after the move.
 */
using System.Collections.Generic;
using PrineRex.UI;
using PrineRex.Windows;
using UnityEngine;

namespace PrineRex.NoAds {
    public class NoAdsWindow : Window {
        public void SetButtons(IEnumerable<NoAdsItemBtn> buttons) {
            foreach (NoAdsItemBtn btn in buttons) {
                btn.transform.SetParent(transform);
                btn.transform.localScale = Vector3.one;
            }
        }
    }
}

/*
 * Camera view that remembers its starting background color and tweens the background to another
 * color with DOTween, or snaps to it at once when animate is false.
 */
using DG.Tweening;
using JetBrains.Annotations;
using PrineRex.Strange;
using PrineRex.UI;
using UnityEngine;

namespace PrineRex.Marketplace {
    [RequireComponent(typeof(Camera))]
    public class FrameworkCamera : TapView {
        private Color startColor;

        protected override void Awake() {
            // Captured before base.Awake so AnimateToDefault can restore it later.
            startColor = GetComponent<Camera>().backgroundColor;
            base.Awake();
        }

        public void AnimateToDefault(bool animate = true) {
            AnimateToColor(startColor, animate);
        }

        public void AnimateToColor(Color color, bool animate = true) {
            // Kills any running tween on the camera so a new color request replaces an unfinished
            // one.
            GetComponent<Camera>().DOKill();
            // A duration of zero makes the change immediate.
            GetComponent<Camera>().DOColor(color, animate ? 0.2f : 0.0f);
        }
    }
}

/*
 * Pairs a scale tween on the window's RectTransform with the base class's canvas-group fade. Both
 * run for the same 0.25 seconds, and Show and Hide return that duration from the base.
 */
using DG.Tweening;
using UnityEngine;

namespace PrineRex.Windows
{
    /// <summary>
    /// Scales the window up from 0.8 while fading it in, and back while fading out.
    /// </summary>
    public class DefaultWindowAnimation : FadeWindowAnimation
    {
        private readonly RectTransform rectTransform;

        public DefaultWindowAnimation(RectTransform rectTransform, CanvasGroup canvasGroup) : base(canvasGroup, 0.25f)
        {
            this.rectTransform = rectTransform;
        }

        public override float Show()
        {
            // Set first so the scale tween starts from 0.8 whatever scale the window has now.
            rectTransform.localScale = Vector3.one * 0.8f;
            rectTransform.DOScale(1, duration).SetEase(Ease.OutBack);
            return base.Show();
        }

        public override float Hide()
        {
            rectTransform.DOScale(0.8f, duration).SetEase(Ease.InBack);
            return base.Hide();
        }
    }
}

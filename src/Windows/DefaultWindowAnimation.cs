using DG.Tweening;
using UnityEngine;

namespace PrineRex.Windows
{
    /// <summary>
    /// Scales the window up from 0.8 while fading it in, and back while fading out.
    /// </summary>
    public class DefaultWindowAnimation : IWindowAnimation
    {
        private const float Duration = 0.25f;
        private readonly RectTransform rectTransform;
        private readonly CanvasGroup canvasGroup;

        public DefaultWindowAnimation(RectTransform rectTransform, CanvasGroup canvasGroup)
        {
            this.rectTransform = rectTransform;
            this.canvasGroup = canvasGroup;
        }

        public float Show()
        {
            rectTransform.localScale = Vector3.one * 0.8f;
            rectTransform.DOScale(1, Duration).SetEase(Ease.OutBack);
            canvasGroup.alpha = 0;
            canvasGroup.DOFade(1, Duration);
            return Duration;
        }

        public float Hide()
        {
            // A hiding window takes no more taps.
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
            rectTransform.DOScale(0.8f, Duration).SetEase(Ease.InBack);
            canvasGroup.DOFade(0, Duration);
            return Duration;
        }
    }
}

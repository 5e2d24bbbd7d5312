using DG.Tweening;
using UnityEngine;

namespace PrineRex.Windows
{
    /// <summary>
    /// Fades the window in and out without scaling it.
    /// </summary>
    public class FadeWindowAnimation : IWindowAnimation
    {
        private const float Duration = 0.2f;
        private readonly CanvasGroup canvasGroup;

        public FadeWindowAnimation(CanvasGroup canvasGroup)
        {
            this.canvasGroup = canvasGroup;
        }

        public float Show()
        {
            canvasGroup.alpha = 0;
            canvasGroup.DOFade(1, Duration);
            return Duration;
        }

        public float Hide()
        {
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
            canvasGroup.DOFade(0, Duration);
            return Duration;
        }
    }
}

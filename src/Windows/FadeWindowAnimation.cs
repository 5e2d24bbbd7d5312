using DG.Tweening;
using UnityEngine;

namespace PrineRex.Windows
{
    /// <summary>
    /// Fades the window in and out without scaling it.
    /// </summary>
    public class FadeWindowAnimation : IWindowAnimation
    {
        protected readonly float duration;
        private readonly CanvasGroup canvasGroup;

        public FadeWindowAnimation(CanvasGroup canvasGroup, float duration = 0.2f)
        {
            this.canvasGroup = canvasGroup;
            this.duration = duration;
        }

        public virtual float Show()
        {
            canvasGroup.alpha = 0;
            canvasGroup.DOFade(1, duration);
            return duration;
        }

        public virtual float Hide()
        {
            // A hiding window takes no more taps.
            canvasGroup.interactable = false;
            canvasGroup.blocksRaycasts = false;
            canvasGroup.DOFade(0, duration);
            return duration;
        }
    }
}

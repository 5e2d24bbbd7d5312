/*
 * Slides and fades a canvas-group panel in or out with DOTween, and switches whether the panel
 * takes input. Show and Hide both record the panel's resting Y position on first use, so every
 * later move targets that same baseline.
 */
using DG.Tweening;
using PrineRex.Strange;
using UnityEngine;

namespace PrineRex.BackToGame
{
    [RequireComponent(typeof(CanvasGroup))]
    public class BackToGameView : TapView
    {
        private const float DURATION = 0.25f;
        
        private float startY;
        private bool cached;
        
        public void Show(bool animate = true)
        {
            TryCacheStartY();
            float duration = animate ? DURATION : 0f;
            // With animate false the duration is 0, so the tween jumps straight to its end
            // position.
            RectTransform.DOAnchorPosY(startY, duration).SetEase(Ease.OutBack, 3f);
            CanvasGroup.DOFade(1f, 0.5f * duration);
            CanvasGroup.interactable = true;
            CanvasGroup.blocksRaycasts = true;
        }

        public void Hide(bool animate = true)
        {
            TryCacheStartY();
            float duration = animate ? DURATION : 0f;
            // The hidden position is 300 units below the cached resting Y. The fade-out starts
            // halfway through the slide and ends with it.
            RectTransform.DOAnchorPosY(startY - 300, duration).SetEase(Ease.InBack, 3f);
            CanvasGroup.DOFade(0f, 0.5f * duration).SetDelay(0.5f * duration);
            CanvasGroup.interactable = false;
            CanvasGroup.blocksRaycasts = false;
        }

        private CanvasGroup CanvasGroup => GetComponent<CanvasGroup>();
        private RectTransform RectTransform => GetComponent<RectTransform>();

        /// <summary>
        /// The position is cached only on the first call, so the resting Y comes from the layout
        /// before any tween has moved the panel.
        /// </summary>
        private void TryCacheStartY()
        {
            if (cached)
            {
                return;
            }
            
            startY = RectTransform.anchoredPosition.y;
            cached = true;
        }
    }
}

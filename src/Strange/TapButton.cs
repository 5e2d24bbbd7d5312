/*
 * Gives a button press feedback: it shrinks on pointer down, and on pointer up it bounces unless
 * dragging. A click dispatches OnClick only while the button is interactable. While CTA is on, the
 * button pulses after ctaDelay, and each pulse and press animation calls TryAnimateCTA to schedule
 * the next one. DOKill on press cancels any running pulse.
 */
using DG.Tweening;
using UnityEngine;
using strange.extensions.mediation.impl;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace PrineRex.Strange
{
    using Utils.Extensions;

    [RequireComponent(typeof(CanvasGroup))]
    public class TapButton: View, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
    {
        /// <summary>
        /// Fraction of the base scale added or removed by each animation.
        /// </summary>
        [SerializeField, Range(0, 1)] private float animationStrength = 0.2f;
        /// <summary>
        /// Seconds of idle time before each CTA pulse starts.
        /// </summary>
        [SerializeField] private float ctaDelay = 5;
        [SerializeField] private Transform animationTarget;
        public UnityAction OnClick;

        private bool cta;
        private CanvasGroup canvasGroup;
        private Tweener ctaTweener;

        private CanvasGroup CanvasGroup
        {
            get
            {
                if(canvasGroup == null) canvasGroup = GetComponent<CanvasGroup>();
                return canvasGroup;
            }
        }

        public bool Interactable
        {
            get
            {
                // With no CanvasGroup, it reports interactable and the setter does nothing.
                if(CanvasGroup != null) return canvasGroup.interactable;
                else return true;
            }
            set
            {
                if(CanvasGroup != null)
                {
                    // A disabled button is dimmed to half alpha as well as made non-interactive.
                    canvasGroup.alpha = value ? 1 : 0.5f;
                    canvasGroup.interactable = value;
                }
            }
        }

        protected override void Awake()
        {
            if(animationTarget == null) animationTarget = transform;
            base.Awake();
        }

        public void SetCTA(bool cta)
        {
            var wasCta = this.cta;
            this.cta = cta;
            // Reacts only to a real change, so repeated calls don't start a second pulse loop.
            if(wasCta != cta) TryAnimateCTA();
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if(!Interactable) return;
            animationTarget.DOKill();
            animationTarget.DOScale(1 - animationStrength, 0.05f).OnComplete(TryAnimateCTA);
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if(!Interactable) return;
            animationTarget.DOKill();
            // While dragging, it returns to normal scale without the bounce.
            if(eventData.dragging) animationTarget.DOScale(1, 0.1f).OnComplete(TryAnimateCTA);
            else DOTween.Sequence()
                .Append(animationTarget.DOScale(1 + animationStrength, 0.1f))
                .Append(animationTarget.DOScale(1, 0.05f))
                .OnComplete(TryAnimateCTA);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if(Interactable) OnClick.Dispatch();
        }

        private void TryAnimateCTA()
        {
            if(cta && Interactable)
            {
                // With strength 0.2 it scales to 1.2 and back twice, because 4 yoyo loops make two
                // pulses.
                ctaTweener = animationTarget.DOScale(1 + animationStrength, 0.1f)
                    .SetDelay(ctaDelay)
                    .SetLoops(4, LoopType.Yoyo)
                    .OnComplete(TryAnimateCTA);
            }
            else if(ctaTweener != null)
            {
                // Completing the tween jumps it to the end of its loops so the button isn't left
                // mid-pulse.
                ctaTweener.Complete();
                ctaTweener = null;
            }
        }
    }
}

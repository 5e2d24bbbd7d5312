/*
 * Lays out the child screens side by side and sizes itself to the canvas width times its child
 * count. It moves between screens by tweening its own anchored position. ShowScreen refuses the
 * current index and otherwise starts the slide, and OnTransitionComplete gets the new index when
 * the slide ends. A change in dimensions marks the layout dirty, and the rebuild then calls the
 * layout methods that resize the strip.
 */
using DG.Tweening;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace PrineRex.Tab
{
    [ExecuteInEditMode]
    public class ScreenContainer : UIBehaviour, ILayoutSelfController
    {
        public UnityAction<int> OnTransitionComplete;

        /// <summary>
        /// The value -1 means no screen has been shown yet, so a first call with any index from 0
        /// upward goes through.
        /// </summary>
        private int currentIndex = -1;

        // Public

        public bool ShowScreen(int index, bool animate = true)
        {
            // currentIndex changes as soon as a slide starts, so asking again for the target index
            // during the animation is also refused.
            if (currentIndex == index) return false;

            TransitionScreen(index, animate);
            return true;
        }

        // Private

        private void TransitionScreen(int index, bool animate)
        {
            // Longer jumps take longer: moving from screen 0 to screen 3 takes 0.25 + 0.1 * 3 =
            // 0.55 seconds.
            float duration = 0.25f + 0.1f * Mathf.Abs(index - currentIndex);
            // Stops any slide that is still running, so it does not fight the new one over the
            // position.
            RectTransform.DOKill();
            RectTransform.DOAnchorPos(-index * CanvasSize.x * Vector2.right, animate ? duration : 0).SetEase(Ease.OutBack).OnComplete(OnComplete);
            currentIndex = index;
        }

        private void OnComplete()
        {
            OnTransitionComplete.Dispatch(currentIndex);
        }

        private RectTransform RectTransform
        {
            get { return GetComponent<RectTransform>(); }
        }

        private Vector2 CanvasSize
        {
            get { return RectTransform.GetParentCanvas().GetComponent<RectTransform>().sizeDelta; }
        }
		
		// ILayoutController
		
		public void SetLayoutHorizontal()
        {
            UpdateRectTransform();
		}
		
        public void SetLayoutVertical()
        {
            UpdateRectTransform();
        }
		
		// Protected
		
        protected override void OnRectTransformDimensionsChange()
        {
            SetDirty();
        }

        private void UpdateRectTransform()
        {
            // Each screen is one canvas wide, so 3 children on a 1080-wide canvas give a width of
            // 3240 at the original height.
            RectTransform.sizeDelta = Vector2.Scale(CanvasSize, new Vector2(RectTransform.childCount, 1));
        }

        private void SetDirty()
        {
            if (!IsActive())
                return;

            UnityEngine.UI.LayoutRebuilder.MarkLayoutForRebuild(RectTransform);
        }
    }
}

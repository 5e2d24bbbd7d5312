/*
 * Animates the level pack panel in and out and holds the level buttons placed in it. Show places
 * the panel 400 canvas-scaled units above the clicked pack's Y. It records that local Y as endY,
 * then tweens up to startY, half the panel's height, while scaling up past full size and fading
 * in. Hide reverses this toward 100 units below endY and deactivates the panel when the tween
 * completes. The isShown flag makes repeated Hide calls return false. Both animations last 0.3 s
 * plus a little time for each unit of distance.
 */
using System.Collections.Generic;
using DG.Tweening;
using PrineRex.Strange;
using PrineRex.Utils.Extensions;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.LevelPacks
{
    [RequireComponent(typeof(CanvasGroup), typeof(LevelPackInfoView))]
    public class LevelPackView : TapView
    {
        [SerializeField] private Transform levelButtonsContainer;
        [SerializeField] private Image closeButtonBackground;
        [SerializeField] private ScrollRect scrollRect;
        [SerializeField] private CanvasGroup contentCanvasGroup;
        private float endY;

        private readonly List<LevelButton> levelButtons = new List<LevelButton>();

        public List<LevelButton> LevelButtons
        {
            get { return levelButtons; }
        }

        public LevelPackInfoView LevelPackInfo { get { return GetComponent<LevelPackInfoView>(); } }

        private float startY
        {
            get
            {
                return RectTransform.rect.height / 2f;
            }
        }

        public RectTransform RectTransform
        {
            get { return GetComponent<RectTransform>(); }
        }

        /// <summary>
        /// Starts true so the first Hide, with no animation, runs and closes the panel.
        /// </summary>
        private bool isShown = true;
        /// <summary>
        /// Stored so Show can kill a close animation that is still running.
        /// </summary>
        private Sequence hideSequence;

        public void Show(float posY, bool animate = true)
        {
            if (isShown)
            {
                // Closes instantly first if the panel is already open.
                Hide(false);
            }

            // A closing tween still running would deactivate the panel when it ends.
            hideSequence.Kill();
            gameObject.SetActive(true);
            GetComponent<CanvasGroup>().alpha	= 0f;

            Vector2 tempPos = RectTransform.position;
            // The 400 offset is multiplied by the canvas scale factor, so it stays the same size
            // on screen at any canvas scale.
            tempPos.y = posY + RectTransform.GetParentCanvas().scaleFactor * 400f;
            RectTransform.position = tempPos;

            endY = RectTransform.localPosition.y;
            RectTransform.localScale = Vector3.one * 0.6f;

            // Distance from the recorded start Y to startY. For example, 1000 units gives a
            // duration of 0.33 s and a peak scale of 1.2.
            var distance = Mathf.Abs(startY - endY);

            var duration = animate ? GetDuration(distance) : 0f;
            var fadeDuration = 0.5f * duration;

            var sequence = DOTween.Sequence();
            // The move takes the first 80% of the duration. Scale grows from 0.6 to the peak over
            // the first half, then settles to 1.0 with an overshoot ease in the second half. The
            // fade in covers the first half.
            sequence.Join(RectTransform.DOLocalMoveY(startY, 0.8f * duration).SetEase(Ease.InOutQuart));
            sequence.Join(RectTransform.DOScale(1.1f + distance * 0.0001f, fadeDuration).SetEase(Ease.OutCirc));
            sequence.Insert(fadeDuration, RectTransform.DOScale(1.0f, fadeDuration).SetEase(Ease.OutBack));
            sequence.Insert(0.0f, GetComponent<CanvasGroup>().DOFade(1.0f, fadeDuration));

            isShown = true;
        }

        public bool Hide(bool animate = true)
        {
            if (!isShown)
            {
                return false;
            }

            var distance = Mathf.Abs(startY - endY);

            var duration = animate ? GetDuration(distance) : 0f;

            var sequence = DOTween.Sequence();
            // Moves to 100 units below endY. It scales up over 60% of the duration, shrinks to 0.6
            // over the last 40%, and fades out over the last 30%.
            sequence.Join(RectTransform.DOLocalMoveY(endY - 100f, duration).SetEase(Ease.InOutQuart));
            sequence.Join(RectTransform.DOScale(1.1f + distance * 0.0001f, 0.6f * duration));
            sequence.Insert(0.6f * duration, RectTransform.DOScale(0.6f, 0.4f * duration));
            sequence.Insert(0.7f * duration, GetComponent<CanvasGroup>().DOFade(0.0f, 0.3f * duration));
            // The panel is deactivated only when the whole sequence completes.
            sequence.OnComplete(OnHide);
            hideSequence = sequence;

            isShown = false;

            return true;
        }

        private void OnHide()
        {
            gameObject.SetActive(false);
        }

        /// <summary>
        /// 0.3 s plus 0.00003 s per unit of distance.
        /// </summary>
        private static float GetDuration(float distance)
        {
            return distance * 0.00003f + 0.3f;
        }

        public void SetLevelButtons(LevelButton[] buttons)
        {
            // Added to any buttons already in the list, and the loop below reparents every button
            // in the list.
            levelButtons.AddRange(buttons);
            scrollRect.enabled = false;

            contentCanvasGroup.alpha = 0f;

            foreach (var levelButton in levelButtons)
            {
                levelButton.transform.SetParent(levelButtonsContainer);
                // SetParent keeps world transforms by default, so scale is reset to one after
                // reparenting.
                levelButton.transform.localScale = Vector3.one;
            }

            // Scrolling is off while buttons are placed. The content fades in over 0.15 s.
            contentCanvasGroup.DOFade(1f, 0.15f);

            scrollRect.enabled = true;
        }

        public void SetStarPackMode(bool isStarPack)
        {
            var color = isStarPack ? Color.black : Color.white;
            // The close button background is black on a star pack and white otherwise, keeping its
            // current alpha.
            closeButtonBackground.color = color.WithAlpha(closeButtonBackground.color.a);
        }
    }
}

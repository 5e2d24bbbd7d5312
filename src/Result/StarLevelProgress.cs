/*
 * Animates a bar's width between two fractions of a total and shows a counter read back from the
 * current width. Awake caches the full width, so it must run before AnimateProgress.
 */
using DG.Tweening;
using UnityEngine;
using PrineRex.Utils.UI;

namespace PrineRex.Result
{
    public class StarLevelProgress : MonoBehaviour
    {
        [SerializeField] private IntCounter intCounter;
        [SerializeField] private RectTransform progress;

        private float fullWidth;
        private int totalValue;

        private void Awake()
        {
            fullWidth = progress.sizeDelta.x;
        }

        private void Update()
        {
            // Derives the count from the live width, so with totalValue 10 and a bar 60 of 200
            // wide it shows 3.
            intCounter.Value1 = Mathf.RoundToInt(totalValue * progress.sizeDelta.x / fullWidth);
            intCounter.Value2 = totalValue;
        }

        public void AnimateProgress(int startValue, int endValue, int totalValue, float duration, float delay)
        {
            this.totalValue = totalValue;
            float startRatio = (float)startValue / totalValue;
            float endRatio = (float)endValue / totalValue;
            progress.sizeDelta = new Vector2(fullWidth * startRatio, progress.sizeDelta.y);
            // The tween only changes the width; Update turns that width into the counter value.
            progress.DOSizeDelta(new Vector2(fullWidth * endRatio, progress.sizeDelta.y), duration).SetDelay(delay);
        }
    }
}

/*
 * Window that presents the daily bonus. SetData fills the timeline, day label and reward slot with
 * the previous day's state. The coroutine started in Start then steps them to today and pops the
 * reward in. SetData must run before Start, because Animate reads the stored day and reward
 * transform.
 */
using System.Collections;
using DG.Tweening;
using PrineRex.Windows;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.DailyBonus
{
    public class DailyBonusWindow : Window
    {
        [SerializeField] 
        private DailyBonusTimeline timeline = null;
    
        [SerializeField]
        private Text dayText = null;

        [SerializeField]
        private Transform rewardImageContainer = null;
        

        [SerializeField] 
        private Transform animationCircle = null;

        private int day;
        
        public int Day => day;
        
        private Transform rewardTransform;

        /// <summary>
        /// day is the one-based bonus day being granted, and the timeline and label start one day
        /// earlier. For example, day 3 first shows "2" with two bullets coloured, then "3" after
        /// the step.
        /// </summary>
        public void SetData(int day, int totalDays, Transform rewardTransform, Color activeColor)
        {
            this.day = day;
            this.rewardTransform = rewardTransform;
            timeline.SetData(day - 1, totalDays, activeColor);
            SetDayText(day - 1);
            rewardTransform.SetParent(rewardImageContainer);
            // A scale of zero hides the reward until Animate scales it up to one.
            rewardTransform.localScale = Vector3.zero;
            rewardTransform.localPosition = Vector3.zero;
        }

        protected override void Start()
        {
            base.Start();
        
            StartCoroutine(Animate());
        }

        private IEnumerator Animate()
        {
            // Waits 0.5 s before the day step, then 0.3 s more before the reward pops in and the
            // circle grows to five times its size while fading out.
            yield return new WaitForSeconds(0.5f);
            timeline.AnimateNextDay();
            SetDayText(day);
            yield return new WaitForSeconds(0.3f);
            rewardTransform.DOScale(Vector3.one, 0.2f).SetEase(Ease.OutBack);
            animationCircle.DOScale(5f, 0.5f);
            animationCircle.GetComponent<Image>().DOFade(0f, 0.5f).SetEase(Ease.InQuad);
        }

        private void SetDayText(int day)
        {
            dayText.text = day.ToString();
        }
    }
}

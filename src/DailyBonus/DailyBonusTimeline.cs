/*
 * Draws daily bonus progress as one bullet per day plus a fill bar. SetData builds the bullets and
 * colours those before the current day. AnimateNextDay then tweens the bar and the current day's
 * bullet forward one step, using the stored day, total and colour.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace PrineRex.DailyBonus
{
    public class DailyBonusTimeline : MonoBehaviour
    {
        [SerializeField]
        private Image dayBulletPrefab = null;
    
        [SerializeField]
        private Transform dayBulletContainer = null;

        [SerializeField] 
        private Image progress = null;
        
        private readonly List<Image> bullets = new List<Image>();

        private int day;
        private int totalDays;
        private Color activeColor;
    
        public void SetData(int day, int totalDays, Color activeColor)
        {
            this.day = day;
            this.totalDays = totalDays;
            this.activeColor = activeColor;
            progress.fillAmount = GetFillAmount(day, totalDays);
            // Bullets with an index below day take activeColor. For example, day 2 of 7 colours
            // bullets 0 and 1 and leaves 2 to 6 white.
            for (var i = 0; i < totalDays; ++i)
            {
                var bullet = Instantiate(dayBulletPrefab);
                bullet.transform.SetParent(dayBulletContainer);
                // SetParent keeps the world scale by default, so the local scale is reset to one
                // after reparenting.
                bullet.transform.localScale = Vector3.one;
                if (i < day)
                {
                    bullet.color = activeColor;
                }
                else
                {
                    bullet.color = Color.white;
                }
                bullets.Add(bullet);
            }
        }

        public void AnimateNextDay()
        {
            // bullets[day] is the first uncoloured bullet, so day must be below totalDays.
            var todaysBullet = bullets[day];
            progress.DOFillAmount(GetFillAmount(day + 1, totalDays), 0.2f);
            // Scale and colour start 0.1 s after the bar starts to fill.
            todaysBullet.transform.DOScale(1.7f * Vector3.one, 0.2f).SetDelay(0.1f).SetEase(Ease.OutBack);
            todaysBullet.DOColor(activeColor, 0.2f).SetDelay(0.1f);
            // Advancing day lets a later call animate the following bullet.
            day++;
        }

        /// <summary>
        /// Maps a day to a fill from 0 at day 1 to 1 at totalDays; for example, day 3 of 5 gives
        /// 2/4 = 0.5. Day 0 gives a negative fill, and a totalDays of 1 divides by zero in float.
        /// </summary>
        private static float GetFillAmount(int day, int totalDays)
        {
            return (float) (day - 1) / (totalDays - 1);
        }
    }
}

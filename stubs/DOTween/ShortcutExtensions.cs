// Stand-in for DOTween's shortcut extensions on Unity components (outside library; replacement
// written from its callers).
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// Each shortcut reads the target's value when its tween starts and moves it linearly to the
    /// end value, whatever ease is set, unlike DOTween, whose default ease is OutQuad.
    /// </summary>
    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.localScale;
                return p => target.localScale = Lerp(from, endValue, p);
            });
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.localPosition.y;
                return p =>
                {
                    var position = target.localPosition;
                    position.y = snapping ? (float)Math.Round(Lerp(from, endValue, p)) : Lerp(from, endValue, p);
                    target.localPosition = position;
                };
            });
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.anchoredPosition;
                return p => target.anchoredPosition = Lerp(from, endValue, p);
            });
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.anchoredPosition.y;
                return p => target.anchoredPosition = new Vector2(target.anchoredPosition.x, Lerp(from, endValue, p));
            });
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.sizeDelta;
                return p => target.sizeDelta = Lerp(from, endValue, p);
            });
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.alpha;
                return p => target.alpha = Lerp(from, endValue, p);
            });
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.color.a;
                return p =>
                {
                    var color = target.color;
                    color.a = Lerp(from, endValue, p);
                    target.color = color;
                };
            });
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.color;
                return p => target.color = Lerp(from, endValue, p);
            });
        }

        public static Tweener DOColor(this Camera target, Color endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.backgroundColor;
                return p => target.backgroundColor = Lerp(from, endValue, p);
            });
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                var from = target.fillAmount;
                return p => target.fillAmount = Lerp(from, endValue, p);
            });
        }

        /// <summary>
        /// Stops the target's tweens without completing them; returns how many were stopped.
        /// </summary>
        public static int DOKill(this Component target)
        {
            // DOTween's DOKill also takes an optional complete flag; this stub has no such
            // parameter, so the killed tweens are not completed.
            return DOTween.Kill(target);
        }

        private static float Lerp(float from, float to, float p)
        {
            return from + (to - from) * p;
        }

        private static Vector2 Lerp(Vector2 from, Vector2 to, float p)
        {
            return new Vector2(Lerp(from.x, to.x, p), Lerp(from.y, to.y, p));
        }

        private static Vector3 Lerp(Vector3 from, Vector3 to, float p)
        {
            return new Vector3(Lerp(from.x, to.x, p), Lerp(from.y, to.y, p), Lerp(from.z, to.z, p));
        }

        private static Color Lerp(Color from, Color to, float p)
        {
            return new Color(Lerp(from.r, to.r, p), Lerp(from.g, to.g, p), Lerp(from.b, to.b, p), Lerp(from.a, to.a, p));
        }
    }
}

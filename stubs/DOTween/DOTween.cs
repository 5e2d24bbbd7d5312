// Stand-in for DOTween's DG.Tweening.DOTween (outside library; replacement written from its callers).
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Keeps the running tweens and advances them once a frame on the engine's Host.Tick.
    /// </summary>
    public static class DOTween
    {
        private static readonly List<Tween> active = new List<Tween>();

        static DOTween()
        {
            Host.Tick += Update;
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static bool IsTweening(object target)
        {
            return active.Exists(t => t.alive && ReferenceEquals(t.target, target));
        }

        /// <summary>
        /// Capacity is only a pooling hint; nothing is pooled here.
        /// </summary>
        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
        {
        }

        internal static void Add(Tween tween)
        {
            active.Add(tween);
        }

        internal static void Remove(Tween tween)
        {
            active.Remove(tween);
        }

        /// <summary>
        /// Stops the target's running tweens without firing their OnComplete.
        /// </summary>
        internal static int Kill(object target)
        {
            var killed = 0;
            foreach (var tween in active)
            {
                if (tween.alive && ReferenceEquals(tween.target, target))
                {
                    tween.alive = false;
                    killed++;
                }
            }
            return killed;
        }

        private static void Update()
        {
            // Tweens created during this pass start on the next frame.
            foreach (var tween in active.ToArray())
            {
                if (!tween.alive) continue;
                if (tween.TargetGone) tween.alive = false;
                else tween.Advance(tween.unscaled ? Time.unscaledDeltaTime : Time.deltaTime);
            }
            active.RemoveAll(t => !t.alive);
        }
    }
}

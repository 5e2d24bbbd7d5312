// Stand-in for DOTween's DG.Tweening.Tweener (outside library; replacement written from its callers).
using System;

namespace DG.Tweening
{
    /// <summary>
    /// Moves one value from where it is when the tween starts (after its delay) to its end. Easing
    /// is always linear here.
    /// </summary>
    public class Tweener : Tween
    {
        internal float delay;
        internal int loops = 1;
        internal LoopType loopType;
        private readonly float duration;
        // Called when the tween starts: reads the start value and returns the setter for progress 0..1.
        private readonly Func<Action<float>> begin;
        private Action<float> set;

        internal Tweener(object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
            DOTween.Add(this);
        }

        internal override float Span => delay + duration * loops;

        // An even number of yoyo loops ends back at the start.
        private float EndProgress => loopType == LoopType.Yoyo && loops % 2 == 0 ? 0f : 1f;

        internal override void Goto(float time)
        {
            if (!alive || time < delay) return;
            set ??= begin();
            var t = time - delay;
            if (t >= duration * loops)
            {
                set(EndProgress);
                Finish();
                return;
            }
            var loop = (int)(t / duration);
            var progress = t / duration - loop;
            set(loopType == LoopType.Yoyo && loop % 2 == 1 ? 1f - progress : progress);
        }

        /// <summary>
        /// Jumps to the end and fires OnComplete; does nothing on a tween that already ended.
        /// </summary>
        public void Complete()
        {
            if (!alive) return;
            if (TargetGone)
            {
                alive = false;
                return;
            }
            set ??= begin();
            set(EndProgress);
            Finish();
        }
    }
}

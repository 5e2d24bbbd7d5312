// Stand-in for DOTween's setting extensions on tweens and sequences (outside library; replacement
// written from its callers).
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// The ease is accepted, but tweens here always move linearly.
        /// </summary>
        public static Tweener SetEase(this Tweener tweener, Ease ease)
        {
            return tweener;
        }

        public static Tweener SetEase(this Tweener tweener, Ease ease, float overshoot)
        {
            return tweener;
        }

        public static Tweener SetDelay(this Tweener tweener, float delay)
        {
            tweener.delay = delay;
            return tweener;
        }

        public static Tweener SetLoops(this Tweener tweener, int loops, LoopType loopType)
        {
            tweener.loops = loops;
            tweener.loopType = loopType;
            return tweener;
        }

        /// <summary>
        /// True runs the tween on unscaled time.
        /// </summary>
        public static Tweener SetUpdate(this Tweener tweener, bool isIndependentUpdate)
        {
            tweener.unscaled = isIndependentUpdate;
            return tweener;
        }

        public static T OnComplete<T>(this T tween, TweenCallback action) where T : Tween
        {
            tween.onComplete = action;
            return tween;
        }

        /// <summary>
        /// Starts the tween when everything added so far has ended.
        /// </summary>
        public static Sequence Append(this Sequence sequence, Tween tween)
        {
            sequence.Add(sequence.Span, tween, true);
            return sequence;
        }

        /// <summary>
        /// Starts the tween together with the last appended one.
        /// </summary>
        public static Sequence Join(this Sequence sequence, Tween tween)
        {
            sequence.Add(sequence.LastAppendedAt, tween, false);
            return sequence;
        }

        public static Sequence Insert(this Sequence sequence, float atPosition, Tween tween)
        {
            sequence.Add(atPosition, tween, false);
            return sequence;
        }
    }
}

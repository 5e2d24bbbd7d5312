// Stand-in for DOTween's DG.Tweening.Tween, the base of tweeners and sequences (outside library;
// replacement written from its callers).
namespace DG.Tweening
{
    public abstract class Tween
    {
        internal object target;
        internal bool unscaled;
        internal bool alive = true;
        internal TweenCallback onComplete;
        private float elapsed;

        /// <summary>
        /// A tween on a destroyed Unity object stops silently.
        /// </summary>
        internal bool TargetGone => target is UnityEngine.Object o && o == null;

        /// <summary>
        /// Time from the tween's start to its end, delay and loops included.
        /// </summary>
        internal abstract float Span { get; }

        /// <summary>
        /// Moves the tween to the given time since it began; past its end it ends and fires OnComplete.
        /// </summary>
        internal abstract void Goto(float time);

        internal void Advance(float deltaTime)
        {
            elapsed += deltaTime;
            Goto(elapsed);
        }

        protected void Finish()
        {
            alive = false;
            onComplete?.Invoke();
        }
    }
}

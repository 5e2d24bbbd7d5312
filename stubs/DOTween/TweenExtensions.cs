// Stand-in for DOTween's DG.Tweening.TweenExtensions (outside library; replacement written from its callers).
namespace DG.Tweening
{
    public static class TweenExtensions
    {
        /// <summary>
        /// Stops the tween without firing its OnComplete.
        /// </summary>
        public static void Kill(this Tween tween)
        {
            tween.alive = false;
        }
    }
}

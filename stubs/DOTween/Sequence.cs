// Stand-in for DOTween's DG.Tweening.Sequence (outside library; replacement written from its callers).
using System.Collections.Generic;
using System.Linq;

namespace DG.Tweening
{
    /// <summary>
    /// Runs the tweens it owns, each from its own start time; ends when the last one ends.
    /// </summary>
    public class Sequence : Tween
    {
        private readonly List<(float at, Tween tween)> items = new List<(float at, Tween tween)>();
        private float lastAppendedAt;

        internal Sequence()
        {
            DOTween.Add(this);
        }

        internal override float Span => items.Count == 0 ? 0f : items.Max(i => i.at + i.tween.Span);

        internal void Add(float at, Tween tween, bool appended)
        {
            // A nested tween is owned by the sequence: it no longer runs, or is killed, on its own.
            DOTween.Remove(tween);
            items.Add((at, tween));
            if (appended) lastAppendedAt = at;
        }

        internal float LastAppendedAt => lastAppendedAt;

        internal override void Goto(float time)
        {
            if (!alive) return;
            // Earlier tweens first, so one that starts where another ends takes that one's end value.
            foreach (var (at, tween) in items.OrderBy(i => i.at).ToList())
            {
                if (time < at || !tween.alive) continue;
                if (tween.TargetGone) tween.alive = false;
                else tween.Goto(time - at);
            }
            if (time >= Span) Finish();
        }
    }
}

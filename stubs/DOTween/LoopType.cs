// Stand-in for DOTween's DG.Tweening.LoopType (outside library; replacement written from its callers).
namespace DG.Tweening
{
    public enum LoopType
    {
        // 0, a tweener's default, restarts each loop.
        Yoyo = 1,
    }
}

// Stand-in for DOTween's DG.Tweening.LoopType (outside library; replacement written from its callers).
namespace DG.Tweening
{
    public enum LoopType
    {
        Restart,
        Yoyo,
    }
}

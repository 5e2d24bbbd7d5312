// Stand-in for DOTween's DG.Tweening.Ease (outside library; replacement written from its callers).
namespace DG.Tweening
{
    public enum Ease
    {
        OutBack,
        InBack,
        InCubic,
        InOutQuart,
        InQuad,
        OutCirc,
    }
}

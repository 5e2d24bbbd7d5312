// Stand-in for DOTween's DG.Tweening.TweenCallback (outside library; replacement written from its callers).
namespace DG.Tweening
{
    public delegate void TweenCallback();
}

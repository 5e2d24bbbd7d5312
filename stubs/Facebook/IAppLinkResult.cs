// Stand-in for the Facebook SDK's Facebook.Unity.IAppLinkResult (deep link service; not rebuilt).
namespace Facebook.Unity
{
    public interface IAppLinkResult
    {
        string TargetUrl { get; }
    }
}

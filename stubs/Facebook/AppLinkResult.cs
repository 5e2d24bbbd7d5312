// Stand-in for the Facebook SDK's app link result behind IAppLinkResult (deep link service; not rebuilt).
namespace Facebook.Unity
{
    internal class AppLinkResult : IAppLinkResult
    {
        public string TargetUrl { get; }

        public AppLinkResult(string targetUrl)
        {
            TargetUrl = targetUrl;
        }
    }
}

// Stand-in for Unity Analytics' UnityEngine.Analytics.AnalyticsResult (analytics backend; not rebuilt).
namespace UnityEngine.Analytics
{
    public enum AnalyticsResult
    {
        Ok,
    }
}

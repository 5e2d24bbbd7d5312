/*
 * Base command giving analytics commands the injected analytics service.
 */
using PrineRex.Strange;

namespace PrineRex.Analytics
{
    public class AnalyticsCommand : TapCommand
    {
        [Inject] protected IAnalyticsService analyticsService;
    }
}

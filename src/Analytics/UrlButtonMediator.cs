/*
 * When the mediated UrlButton is tapped, logs "UrlButtonClick" with the button's URL as the "url"
 * parameter.
 */
using PrineRex.Strange;
using PrineRex.Utils.UI;

namespace PrineRex.Analytics
{
    public class UrlButtonMediator : TapButtonMediator<UrlButton>
    {
        [Inject]
        private IAnalyticsService analyticsService;
        
        protected override void OnClick()
        {
            analyticsService.LogEvent(
                AnalyticsEvent.Create("UrlButtonClick")
                    .Parameter("url", view.Url)
            );
        }
    }
}

/*
 * Forwards each click of the rate button to the rater service's RateClicked.
 */
using PrineRex.Strange;

namespace PrineRex.Rater {
    public class RateButtonMediator : TapButtonMediator<RateButton>
    {
        [Inject]
        private IRaterService raterService;

        protected override void OnClick()
        {
            raterService.RateClicked();
        }
    }
}

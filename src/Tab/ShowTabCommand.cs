/*
 * Asks TabModel to slide, animated, to the injected tab. ShowTab's result is discarded, so a tab
 * that already shows stays as it is.
 */
using PrineRex.Strange;

namespace PrineRex.Tab
{
    public class ShowTabCommand : TapCommand
    {
        [Inject]
        private TabType tabType;

        [Inject]
        private TabModel tabModel = null;

        public override void Execute()
        {
            tabModel.ShowTab(tabType, true);
        }
    }
}

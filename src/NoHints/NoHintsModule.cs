/*
 * Maps the watch-ad and go-to-market button views to their mediators.
 */
using PrineRex.Ads;
using PrineRex.Strange;

namespace PrineRex.NoHints {
    public class NoHintsModule : ContextModule {
        public override void MapBindings() {
            mediationBinder.BindView<WatchAdButton>().ToMediator<WatchAdButtonMediator>();
            mediationBinder.BindView<GoToMarketButton>().ToMediator<GoToMarketButtonMediator>();
        }
    }
}

/*
 * Maps marketplace bindings: ToggleSkinSignal runs ToggleSkinCommand, and the camera, hint shop
 * button and skin shop button views each get their mediator.
 */
using PrineRex.Strange;

namespace PrineRex.Marketplace {
    public class MarketplaceModule : ContextModule {
        public override void MapBindings() {
            commandBinder.Bind<ToggleSkinSignal>().To<ToggleSkinCommand>();
            mediationBinder.BindView<FrameworkCamera>().ToMediator<FrameworkCameraMediator>();
            mediationBinder.BindView<HintShopItemButton>().ToMediator<HintShopItemButtonMediator>();
            mediationBinder.BindView<SkinShopItemButton>().ToMediator<SkinShopItemButtonMediator>();
        }
    }
}

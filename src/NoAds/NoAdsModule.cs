/*
 * Registers the no-ads model and signal as singletons and binds the factory to the instance found
 * in the scene. It maps the three views to their mediators and runs TryShowNoAdsWindowCommand
 * whenever AdCompleteSignal fires.
 */
using PrineRex.Ads;
using PrineRex.Strange;

namespace PrineRex.NoAds {
    public class NoAdsModule : ContextModule {
        public override void MapBindings() {
            injectionBinder.Bind<NoAdsModel>().ToSingleton();
            injectionBinder.Bind<AdsRemovedSignal>().ToSingleton();
            // FindObjectOfType runs when bindings are mapped, so the factory must already be in
            // the scene at that point.
            injectionBinder.Bind<NoAdsItemBtnFactory>().ToValue(UnityEngine.Object.FindObjectOfType<NoAdsItemBtnFactory>());
            mediationBinder.Bind<NoAdsBtn>().To<NoAdsBtnMediator>();
            mediationBinder.Bind<NoAdsItemBtn>().To<NoAdsItemBtnMediator>();
            mediationBinder.Bind<NoAdsWindow>().To<NoAdsWindowMediator>();
            this.BindSignalToCommand<AdCompleteSignal, TryShowNoAdsWindowCommand>();
        }
    }
}

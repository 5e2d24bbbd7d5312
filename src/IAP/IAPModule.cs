/*
 * Registers the purchase feature. The signals, IAPModel and UnityIAPService as IIAPService become
 * single shared instances. The restore-purchases button gets its mediator. A completed purchase
 * runs two consume commands and HideAsyncLoaderCommand, while a started purchase shows the loader.
 * Initialize calls IAPModel.Init.
 */
using PrineRex.AsyncLoader;
using PrineRex.Strange;

namespace PrineRex.IAP
{
    public class IAPModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<IAPInitializedSignal>().ToSingleton();
            injectionBinder.Bind<PurchaseInitiatedSignal>().ToSingleton();
            injectionBinder.Bind<PurchaseCompleteSignal>().ToSingleton();

            injectionBinder.Bind<IAPModel>().ToSingleton();
            injectionBinder.Bind<IIAPService>().To<UnityIAPService>().ToSingleton();

            mediationBinder.Bind<RestorePurchasesBtn>().To<RestorePurchasesBtnMediator>();

            commandBinder.Bind<PurchaseCompleteSignal>().To<TryConsumeMarketProductCommand>().To<TryConsumeNoAdsCommand>();

            BindSignalToCommand<PurchaseInitiatedSignal, ShowAsyncLoaderCommand>();
            BindSignalToCommand<PurchaseCompleteSignal, HideAsyncLoaderCommand>();
        }
        
        public override void Initialize()
        {
            GetInstance<IAPModel>().Init();
        }
    }
}

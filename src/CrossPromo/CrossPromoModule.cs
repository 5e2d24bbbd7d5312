using PrineRex.Strange;

namespace PrineRex.CrossPromo
{
    /// <summary>
    /// Binds the cross-promo model and the mediators for both placement view types,
    /// and tries the cross-promo interstitial on each gameplay load.
    /// </summary>
    public class CrossPromoModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<CrossPromoModel>().ToSingleton();
            
            mediationBinder.BindView<CrossPromoPlacementView>().ToMediator<CrossPromoPlacementMediator>();
            mediationBinder.BindView<MarketCrossPromoPlacementView>().ToMediator<MarketCrossPromoPlacementMediator>();
            BindSignalToCommand<Gameplay.GameplayLoadedSignal, TryShowCrossPromoInterstitialCommand>();
        }

        public override void Initialize()
        {
            // Runs after bindings, so the injected config and level data are already available.
            GetInstance<CrossPromoModel>().Init();
        }
    }
}

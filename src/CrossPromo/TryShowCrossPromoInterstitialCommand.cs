using PrineRex.Strange;

namespace PrineRex.CrossPromo
{
    /// <summary>
    /// Runs on each gameplay load; the model decides whether the interstitial shows.
    /// </summary>
    public class TryShowCrossPromoInterstitialCommand : TapCommand
    {
        [Inject] private CrossPromoModel crossPromoModel;

        public override void Execute()
        {
            crossPromoModel.TryShowInterstitial();
        }
    }
}

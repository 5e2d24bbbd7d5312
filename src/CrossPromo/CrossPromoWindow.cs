/*
 * Window type for the cross-promo interstitial, created by CrossPromoModel.TryShowInterstitial. It
 * adds nothing to Window.
 */
using PrineRex.Windows;

namespace PrineRex.CrossPromo
{
    public class CrossPromoWindow : Window
    {
    }
}

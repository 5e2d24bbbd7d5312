/*
 * Carries the PurchaseResultData that both consume commands receive by injection.
 */
using PrineRex.Strange;

namespace PrineRex.IAP
{
    public class PurchaseCompleteSignal : TapSignal<PurchaseResultData>
    {
    }
}

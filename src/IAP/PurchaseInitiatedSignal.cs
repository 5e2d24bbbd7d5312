/*
 * Signal carrying one string; IAPModule binds it to ShowAsyncLoaderCommand.
 */
using PrineRex.Strange;

namespace PrineRex.IAP
{
    public class PurchaseInitiatedSignal : TapSignal<string>
    {
    }
}

/*
 * Signal with no arguments, bound as a shared instance in IAPModule.
 */
using PrineRex.Strange;

namespace PrineRex.IAP
{
    public class IAPInitializedSignal : TapSignal
    {
    }
}

/*
 * Signal that ConfigModel dispatches after configs are loaded and again after remote values are
 * reapplied.
 */
using PrineRex.Strange;

namespace PrineRex.Config
{
    public class ConfigChangedSignal : TapSignal
    {
    }
}

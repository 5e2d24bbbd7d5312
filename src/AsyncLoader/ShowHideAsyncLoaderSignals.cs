/*
 * Parameterless signals that show and hide the loader window.
 */
using PrineRex.Strange;

namespace PrineRex.AsyncLoader
{
    public class ShowAsyncLoaderSignal : TapSignal
    {

    }
    
    public class HideAsyncLoaderSignal : TapSignal
    {
        
    }
}

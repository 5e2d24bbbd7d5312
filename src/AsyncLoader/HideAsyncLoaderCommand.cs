/*
 * Hides the AsyncLoaderWindow through the window model when HideAsyncLoaderSignal is dispatched.
 */
using PrineRex.Strange;
using PrineRex.Windows;

namespace PrineRex.AsyncLoader
{
    public class HideAsyncLoaderCommand : TapCommand
    {
        [Inject]
        private WindowModel windowModel;
        
        public override void Execute()
        {
            windowModel.Hide<AsyncLoaderWindow>();
        }
    }
}

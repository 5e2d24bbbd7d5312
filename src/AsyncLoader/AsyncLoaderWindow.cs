/*
 * Loader window that shows and hides with a fade on its CanvasGroup.
 */
using PrineRex.Windows;

namespace PrineRex.AsyncLoader
{
    public class AsyncLoaderWindow : Window
    {
        protected override IWindowAnimation GetAnimation()
        {
            return new FadeWindowAnimation(CanvasGroup);
        }
    }
}

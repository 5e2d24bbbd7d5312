/*
 * Base for window analytics commands: subclasses implement ExecuteOnWindow, which runs only for a
 * window of exactly type T.
 */
using strange.extensions.command.impl;
using PrineRex.Windows;

namespace PrineRex.Analytics
{
    public abstract class WindowAnalyticsCommand<T> : AnalyticsCommand where T : Window
    {
        [Inject]
        protected Window window;
        
        public sealed override void Execute()
        {
            // This is an exact type comparison, so windows of subclasses of T are skipped.
            if (window.GetType() == typeof(T))
                ExecuteOnWindow();
        }

        protected abstract void ExecuteOnWindow();

        public T Window => window as T;
    }
}

/*
 * Registers the show and hide loader signals as singletons and binds each one to its command.
 * Dispatching a signal then runs ShowAsyncLoaderCommand or HideAsyncLoaderCommand.
 */
using strange.framework.impl;
using PrineRex.Strange;

namespace PrineRex.AsyncLoader
{
    public class AsyncLoaderModule : ContextModule
    {
        public override void MapBindings()
        {        
            injectionBinder.Bind<ShowAsyncLoaderSignal>().ToSingleton();
            injectionBinder.Bind<HideAsyncLoaderSignal>().ToSingleton();    
            
            commandBinder.Bind<ShowAsyncLoaderSignal>().To<ShowAsyncLoaderCommand>();
            commandBinder.Bind<HideAsyncLoaderSignal>().To<HideAsyncLoaderCommand>();
        }
    }
}

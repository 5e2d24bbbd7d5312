/*
 * Binds the tutorial model and its refresh signal as singletons and calls Init on the model during
 * module initialization.
 */
using PrineRex.Strange;

namespace PrineRex.FTUE
{
    public class FTUEModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<FTUEModel>().ToSingleton();
            injectionBinder.Bind<FTUERefreshSignal>().ToSingleton();
        }

        public override void Initialize()
        {
            GetInstance<FTUEModel>().Init();
        }
    }
}

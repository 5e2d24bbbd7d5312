/*
 * Binds the economy model as a singleton and maps ActiveSkinChangedSignal to the command that sets
 * the API skin and to the gameplay restart command.
 */
using PrineRex.Gameplay;
using PrineRex.Strange;

namespace PrineRex.Economy
{
    public class EconomyModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<EconomyModel>().ToSingleton();
            commandBinder.Bind<ActiveSkinChangedSignal>().To<SetTApiCurrentSkinCommand>().To<RestartGameplayCommand>();
        }
    }
}

/*
 * Wires the ads feature into the context: both ad signals, the provider and the model each become
 * one shared instance, and every TryShowAdSignal dispatch runs a TryShowAdCommand.
 */
using PrineRex.Strange;

namespace PrineRex.Ads
{
    public class AdsModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<AdShownSignal>().ToSingleton();
            injectionBinder.Bind<AdCompleteSignal>().ToSingleton();

            // Anything that injects IAdsProviderService gets this one MopubAdsProviderService.
            injectionBinder.Bind<IAdsProviderService>().To<MopubAdsProviderService>().ToSingleton();
            injectionBinder.Bind<IAdsModel>().To<AdsModel>().ToSingleton();

            BindSignalToCommand<TryShowAdSignal, TryShowAdCommand>();
        }

        public override void Initialize()
        {
            // The provider starts loading its ads first, then the model.
            GetInstance<IAdsProviderService>().Init();
            GetInstance<IAdsModel>().Init();
        }
    }
}

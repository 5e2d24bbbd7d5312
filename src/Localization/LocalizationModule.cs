/*
 * Registers the localization model, and PreciseLocaleProvider as the ILanguageProvider, each as a
 * single shared instance for injection.
 */
using PrineRex.Strange;

namespace PrineRex.Localization
{
    public class LocalizationModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<LocalizationModel>().ToSingleton();
            injectionBinder.Bind<ILanguageProvider>().To<PreciseLocaleProvider>().ToSingleton();
        }
    }
}

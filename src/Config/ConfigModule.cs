/*
 * Binds the config model, the Firebase remote-config service and the change signal as singletons.
 * On initialize it loads the configs and binds each one under its own concrete type, so classes
 * such as CrossPromoModel can inject a config class directly. Init must run before GetAllConfigs,
 * which reads the map Init builds.
 */
using System.Collections.Generic;
using PrineRex.Strange;

namespace PrineRex.Config
{
    public class ConfigModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<ConfigModel>().To<ConfigModel>().ToSingleton();
            injectionBinder.Bind<IRemoteConfigService>().To<FirebaseRemoteConfigService>().ToSingleton();
            injectionBinder.Bind<ConfigChangedSignal>().ToSingleton();
        }

        public override void Initialize()
        {
            GetInstance<ConfigModel>().Init();
            IEnumerable<AbstractConfig> allConfigs = GetInstance<ConfigModel>().GetAllConfigs();
            foreach (AbstractConfig config in allConfigs)
            {
                injectionBinder.Bind(config.GetType()).ToValue(config);
            }
        }
    }
}

/*
 * Binds both deep link signals and the model as singletons. At initialization it registers the
 * Firebase and Facebook services with the model and then starts it. The services are added first
 * because Initialize starts only services already in the list.
 */
using PrineRex.Strange;

namespace PrineRex.DeepLinks
{
    public class DeepLinksModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<DeepLinkCalledSignal>().ToSingleton();
            injectionBinder.Bind<DeepLinkInitializedSignal>().ToSingleton();
            injectionBinder.Bind<DeepLinksModel>().ToSingleton();
        }
    
        public override void Initialize()
        {
            var deepLinksModel = GetInstance<DeepLinksModel>();
            deepLinksModel.AddService(new FirebaseDeepLinksService());
            deepLinksModel.AddService(new FacebookDeepLinksService());
            deepLinksModel.Initialize();
        }
    }
}

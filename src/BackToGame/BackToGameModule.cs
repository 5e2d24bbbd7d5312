/*
 * Binds the back-to-game model and its two signals as singletons, pairs the view, its button and
 * its close button with their mediators, and starts the model's listeners in Initialize.
 */
using strange.framework.impl;
using PrineRex.Strange;

namespace PrineRex.BackToGame
{
    public class BackToGameModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<BackToGameModel>().ToSingleton();
            
            injectionBinder.Bind<ShowBackToGameSignal>().ToSingleton();
            injectionBinder.Bind<HideBackToGameSignal>().ToSingleton();
            
            mediationBinder.BindView<BackToGameView>().ToMediator<BackToGameMediator>();
            mediationBinder.BindView<BackToGameButton>().ToMediator<BackToGameButtonMediator>();
            mediationBinder.BindView<CloseBackToGameButton>().ToMediator<CloseBackToGameButtonMediator>();
        }

        public override void Initialize()
        {
            injectionBinder.GetInstance<BackToGameModel>().Init();
        }
    }
}

/*
 * Registers the gameplay feature with the injection context. The models and listed signals become
 * single shared instances. Commands are attached to signals, so dispatching a signal runs its
 * command. Each gameplay view type is paired with its mediator. Initialize then calls Init on the
 * shared HintsModel.
 */
using PrineRex.AsyncLoader;
using PrineRex.Economy;
using PrineRex.Gameplay.UI;
using PrineRex.LevelPacks;
using PrineRex.Result;
using PrineRex.Strange;
using PrineRex.Tab;
using PrineRex.Utils.Behaviours;
using PrineRex.Utils.Structures;
using PrineRex.Windows;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PrineRex.Gameplay
{
    public class GameplayModule : ContextModule
    {
        public override void MapBindings()
        {
            injectionBinder.Bind<GameplayModel>().ToSingleton();
            injectionBinder.Bind<HintsModel>().ToSingleton();

            injectionBinder.Bind<LoadGameplaySignal>().ToSingleton();
            injectionBinder.Bind<GameplayLoadedSignal>().ToSingleton();
            injectionBinder.Bind<StarsChangedSignal>().ToSingleton();
            injectionBinder.Bind<GameplayWonSignal>().ToSingleton();

            injectionBinder.Bind<ContinueGameplaySignal>().ToSingleton();
            injectionBinder.Bind<RestartGameplaySignal>().ToSingleton();

            injectionBinder.Bind<HintsCTARefreshSignal>().ToSingleton();

            commandBinder.Bind<ContinueGameplaySignal>().To<ContinueGameplayCommand>();
            commandBinder.Bind<RestartGameplaySignal>().To<RestartGameplayCommand>();
            commandBinder.Bind<LoadGameplaySignal>().To<LoadGameplayCommand>();
            // Every win dispatch runs SaveLevelCompletedCommand as well as reaching listeners such
            // as GameplayUIMediator and the model's winData.
            commandBinder.Bind<GameplayWonSignal>().To<SaveLevelCompletedCommand>();

            // Activating and deactivating a hint both run the same command.
            commandBinder.Bind<HintActivatedSignal>().To<DispatchTApiHintCommand>();
            commandBinder.Bind<HintDeactivatedSignal>().To<DispatchTApiHintCommand>();

            commandBinder.Bind<ToggleHintSignal>().To<ToggleHintCommand>();

            // Runs when GameplayModel's coroutine starts a level load, before the scene load
            // begins.
            commandBinder.Bind<LoadingGameplaySignal>().To<SetTApiCurrentSkinCommand>();

            // For each registered view of the bound type, a mediator of the paired type is
            // created. The mediators here subscribe to signals in OnRegister and unsubscribe in
            // OnRemove.
            mediationBinder.BindView<GameplayView>().ToMediator<GameplayMediator>();

            mediationBinder.BindView<RestartButton>().ToMediator<RestartButtonMediator>();
            mediationBinder.BindView<HintsButton>().ToMediator<HintsButtonMediator>();

            mediationBinder.BindView<GameplayUIView>().ToMediator<GameplayUIMediator>();
            mediationBinder.BindView<GameplayStarsView>().ToMediator<GameplayStarsMediator>();
            mediationBinder.BindView<GameplayContinueButton>().ToMediator<GameplayContinueButtonMediator>();
            mediationBinder.BindView<LevelNumberView>().ToMediator<LevelNumberMediator>();
        }

        public override void Initialize()
        {
            // The instance comes from the binder, so Init runs on the same singleton that the
            // mediators and commands receive.
            injectionBinder.GetInstance<HintsModel>().Init();
        }
    }
}

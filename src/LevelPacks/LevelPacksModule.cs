/*
 * Registers the level pack feature with the injection context. It binds factories found in the
 * scene, shared models and signals, and a mediator for each level pack view type.
 */
using PrineRex.Strange;

namespace PrineRex.LevelPacks
{
	public class LevelPacksModule : ContextModule
	{
		public override void MapBindings()
		{
			// FindObjectOfType runs once when bindings are mapped, so each factory must already be
			// in the loaded scene; if it is missing, null is bound.
			injectionBinder.Bind<LevelPackButtonFactory>().ToValue( UnityEngine.Object.FindObjectOfType<LevelPackButtonFactory>() );
			injectionBinder.Bind<LevelButtonFactory>().ToValue( UnityEngine.Object.FindObjectOfType<LevelButtonFactory>() );
			// Singleton bindings give every injection point the same model and signal instances.
			injectionBinder.Bind<LevelPacksModel>().ToSingleton();
			injectionBinder.Bind<StarPackModel>().ToSingleton();
			injectionBinder.Bind<Controller.ShowLevelPackSignal>().ToSingleton();
			injectionBinder.Bind<Controller.HideLevelPackSignal>().ToSingleton();

			mediationBinder.BindView<LevelPackInfoView>().ToMediator<LevelPackInfoMediator>();
			mediationBinder.BindView<LevelPackButton>().ToMediator<LevelPackButtonMediator>();
			mediationBinder.BindView<LevelPacksView>().ToMediator<LevelPacksMediator>();
			mediationBinder.BindView<HomeStarsView>().ToMediator<HomeStarsMediator>();
			mediationBinder.BindView<LevelPackView>().ToMediator<LevelPackMediator>();
			mediationBinder.BindView<CloseLevelPackButton>().ToMediator<CloseLevelPackButtonMediator>();
			mediationBinder.BindView<LevelButton>().ToMediator<LevelButtonMediator>();
		}
	}
}

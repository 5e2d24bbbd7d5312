/*
 * Maps the signal that reports a locked pack to a command that opens a matching window. The star
 * pack gets a window showing current and total stars toward its next level. Any other pack id gets
 * the generic locked window built from that id.
 */
using PrineRex.LevelPacks;
using PrineRex.Strange;

namespace PrineRex.LevelPackLocked
{
	public class ShowLevelPackLockedSignal : TapSignal<int> {}

	public class ShowLevelPackLockedCommand : TapCommand
	{
        /// <summary>
        /// This is filled from the signal's int payload.
        /// </summary>
        [Inject] private int packID;

        [Inject] private Windows.WindowFactory windowFactory;

        [Inject] private LevelPacks.StarPackModel starPackModel;

		public override void Execute()
		{
			if (packID == StarPack.ID)
            {
                windowFactory.CreateWindow<StarPackLockedWindow, StarPackLockedWindowConstructor>
                (new StarPackLockedWindowConstructor(starPackModel.CurrentStarsToNextLevel, starPackModel.TotalStarsToNextLevel)).Show();
            }
            else
            {
                windowFactory.CreateWindow<LevelPackLockedWindow, LevelPackLockedWindowConstructor>
                (new LevelPackLockedWindowConstructor(packID)).Show();
            }
		}
	}

	public class LevelPackLockedModule  : ContextModule
	{
		public override void MapBindings()
		{
			commandBinder.Bind<ShowLevelPackLockedSignal>().To<ShowLevelPackLockedCommand>();
		}
	}
}

/*
 * Plays the window sound whenever a window is shown or hidden, except the loader window.
 */
using PrineRex.AsyncLoader;
using PrineRex.Windows;

namespace PrineRex.Audio
{
	public class PlayWindowSfxCommand : PlaySfxCommand
	{
		[Inject]
		private Window window;
		
		public override void Execute()
		{
			if (window.GetType() != typeof(AsyncLoaderWindow))
				audioPlayerModel.PlaySfx(audioClipsConfig.window);
		}
	}
}

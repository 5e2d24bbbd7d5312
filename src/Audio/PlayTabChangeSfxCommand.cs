/*
 * Plays the tab-change sound on every TabShowingSignal except the first one since the process
 * started.
 */
using PrineRex.Windows;

namespace PrineRex.Audio
{
    public class PlayTabChangeSfxCommand : PlaySfxCommand
    {
        private static bool init;
        
        public override void Execute()
        {
            if (init)
                audioPlayerModel.PlaySfx(audioClipsConfig.tabChange);
            
            init = true;
        }
    }
}

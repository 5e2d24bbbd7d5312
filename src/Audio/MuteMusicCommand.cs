/*
 * Mutes music without saving; the audio module runs this on AdShownSignal.
 */
namespace PrineRex.Audio
{
    public class MuteMusicCommand : OnAdAudioCommand
    {

        public override void Execute()
        {
            MuteMusic();
        }
    }
}

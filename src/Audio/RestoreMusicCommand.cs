/*
 * Restores the music state remembered by the last mute, without saving it; this runs on
 * AdCompleteSignal.
 */
namespace PrineRex.Audio
{
    public class RestoreMusicCommand : OnAdAudioCommand
    {

        public override void Execute()
        {
            RestoreMusic();
        }
    }
}

/*
 * Base command that supplies the audio player and the clip config to the sound commands.
 */
using strange.extensions.command.impl;
using PrineRex.Strange;

namespace PrineRex.Audio
{
    public class PlaySfxCommand : TapCommand
	{
		[Inject]
		protected AudioPlayerModel audioPlayerModel;
		
		[Inject]
		protected AudioClipsConfig audioClipsConfig;
	}
}

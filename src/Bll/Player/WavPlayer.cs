/*
 * Plays audio with System.Media.SoundPlayer, mapping each MediaPlayer method onto the matching
 * SoundPlayer call.
 */
using System.Runtime.CompilerServices;
using System.Media;

namespace LuckyDraw.Bll.Player
{
	public class WavPlayer : MediaPlayer
	{
		private SoundPlayer soundPlayer;

		public WavPlayer(string fileName)
			: base(fileName)
		{
			soundPlayer = new SoundPlayer(fileName);
			// Loading starts in the background at construction, so later play calls may find the
			// file already loaded.
			soundPlayer.LoadAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Play()
		{
			soundPlayer.Play();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void PlayLooping()
		{
			soundPlayer.PlayLooping();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Stop()
		{
			soundPlayer.Stop();
		}
	}
}

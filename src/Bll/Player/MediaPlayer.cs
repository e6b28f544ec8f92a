/*
 * Base type for audio players that keep a file name and offer single play, looping play and stop.
 */
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll.Player
{
	public abstract class MediaPlayer
	{
		private string fileName;

		public string FileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fileName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fileName = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MediaPlayer(string fileName)
		{
			this.fileName = fileName;
		}

		/// <summary>
		/// Subclasses choose the playback backend; callers see only these three methods.
		/// </summary>
		public abstract void Play();

		public abstract void PlayLooping();

		public abstract void Stop();
	}
}

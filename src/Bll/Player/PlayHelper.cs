/*
 * Routes the program's sound requests to players. The win, background and custom players are built
 * lazily from configured file names and kept in static fields, while Play(fileName) builds a new
 * player on every call. CreatePlayer resolves the path and picks WavPlayer or Mp3Player.
 * ClearForDrawMusic drops the cached players so the configuration is read again on next use.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw.Bll.Player
{
	public class PlayHelper
	{
		/// <summary>
		/// The win, background and custom players are created on first use from MainConfigs.Config
		/// and reused until ClearForDrawMusic.
		/// </summary>
		private static MediaPlayer winPlayer;

		private static MediaPlayer bgPlayer;

		private static MediaPlayer customPlayer;

		/// <summary>
		/// Replaced on every Play(fileName) call.
		/// </summary>
		private static MediaPlayer filePlayer;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PlayWin()
		{
			try
			{
				if (bgPlayer != null)
				{
					bgPlayer.Stop();
				}
				if (winPlayer == null)
				{
					winPlayer = CreatePlayer(MainConfigs.Config.WinMusic);
				}
				if (winPlayer != null)
				{
					winPlayer.Play();
				}
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PlayBg()
		{
			try
			{
				if (bgPlayer == null)
				{
					bgPlayer = CreatePlayer(MainConfigs.Config.BackMusic);
				}
				if (bgPlayer != null)
				{
					bgPlayer.PlayLooping();
				}
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void PlayCustom()
		{
			try
			{
				if (customPlayer == null)
				{
					customPlayer = CreatePlayer(MainConfigs.Config.CustomMusic);
				}
				if (customPlayer != null)
				{
					customPlayer.PlayLooping();
				}
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Stop()
		{
			try
			{
				if (winPlayer != null)
				{
					winPlayer.Stop();
				}
				if (bgPlayer != null)
				{
					bgPlayer.Stop();
				}
				if (customPlayer != null)
				{
					customPlayer.Stop();
				}
				if (filePlayer != null)
				{
					filePlayer.Stop();
				}
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Play(string fileName)
		{
			Play(fileName, false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Play(string fileName, bool isLoop)
		{
			// Errors here are shown in a message box, whereas the other play methods swallow them.
			try
			{
				filePlayer = CreatePlayer(fileName);
				if (filePlayer == null)
				{
					return;
				}
				if (isLoop)
				{
					filePlayer.PlayLooping();
				}
				else
				{
					filePlayer.Play();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static MediaPlayer CreatePlayer(string fileName)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				return null;
			}
			string path;
			// A volume separator after the first character marks an absolute path: "D:\a.mp3" has
			// ':' at index 1 and is used as is, while "music\a.mp3" is appended to the application
			// base directory.
			if (fileName.IndexOf(Path.VolumeSeparatorChar) > 0)
			{
				path = fileName;
			}
			else
			{
				path = AppDomain.CurrentDomain.BaseDirectory + fileName;
			}
			if (!File.Exists(path))
			{
				return null;
			}
			// A fixed suffix, compared ignoring case, selects WavPlayer; any other existing file
			// goes to Mp3Player.
			if (path.EndsWith(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28816), StringComparison.OrdinalIgnoreCase))
			{
				return new WavPlayer(path);
			}
			return new Mp3Player(path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ClearForDrawMusic()
		{
			// The cached players are only dropped, not stopped.
			winPlayer = null;
			bgPlayer = null;
			customPlayer = null;
		}
	}
}

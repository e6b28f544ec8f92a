/*
 * Plays audio through the Windows MCI string interface in winmm.dll. Play and PlayLooping each
 * send three commands: the same command that Stop sends, then one built around FileName, then a
 * final command. Only that final command differs between single and looping play.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace LuckyDraw.Bll.Player
{
	public class Mp3Player : MediaPlayer
	{
		/// <summary>
		/// Holds the native imports, both declared with automatic character set selection.
		/// </summary>
		private class NativeMethods
		{
			[DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
			public static extern int GetShortPathName(string longPath, StringBuilder shortPath, int bufferSize);

			[DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
			public static extern int MciSendString(string command, string returnString, int returnLength, int callback);
		}

		public Mp3Player(string fileName)
			: base(fileName)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Play()
		{
			// This is the same command Stop sends, so every start first runs the stop step before
			// the file is opened.
			NativeMethods.MciSendString(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(64440), null, 0, 0);
			// The file name is placed unchanged between two fixed pieces of text to form one
			// command string.
			NativeMethods.MciSendString(string.Concat(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(64462), FileName, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(64476)), null, 0, 0);
			// Only this last command differs from PlayLooping.
			NativeMethods.MciSendString(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(87904), null, 0, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void PlayLooping()
		{
			NativeMethods.MciSendString(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(64440), null, 0, 0);
			NativeMethods.MciSendString(string.Concat(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(64462), FileName, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(64476)), null, 0, 0);
			NativeMethods.MciSendString(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(64502), null, 0, 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Stop()
		{
			NativeMethods.MciSendString(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(64440), null, 0, 0);
		}
	}
}

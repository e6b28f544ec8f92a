/*
 * Plays the draw's sounds. Two SoundPlayer instances handle the looping background track and the
 * win sound, and custom or arbitrary files go through MCI string commands. LoadMusicFile must run
 * first: it resolves file names against the application base directory and stores an empty
 * location for any file that is missing, which turns the matching play call into a no-op. PlayWin
 * and PlayBg each stop the other player before starting their own. Both MCI play paths convert the
 * file to its short path, close all MCI devices, then open it under the shared alias MyMusic.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Media;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 播放声音类
    /// </summary>
    public class Sound1
    {
        /// <summary>
        /// Background player, loaded by LoadMusicFile and looped by PlayBg.
        /// </summary>
        static SoundPlayer _player = new SoundPlayer();
        /// <summary>
        /// Win-sound player, played once by PlayWin.
        /// </summary>
        static SoundPlayer _sound = new SoundPlayer();
        /// <summary>
        /// Full path of the custom file, or empty when it was not found; PlayCustomMusic returns at
        /// once on empty.
        /// </summary>
        static string _customMusice = string.Empty;
        /// <summary>
        /// Flag values of the winmm PlaySound API: asynchronous playback, and treating the sound
        /// argument as a file name.
        /// </summary>
        public static uint SND_ASYNC = 0x0001;
        public static uint SND_FILENAME = 0x00020000;    // name is file name  

        /// <summary>
        /// dll导入
        /// </summary>
        [DllImport("Kernel32", EntryPoint = "GetShortPathName", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);

        /// <summary>
        /// mci设备命令字符串发送函数
        /// </summary>
        /// <param name="m_strCmd">需要执行的命令字符串指针</param>
        /// <param name="m_strReceive">指定接收返回信息</param>
        /// <param name="m_v1">执行成功返回信息的大小</param>
        /// <param name="m_v2"></param>
        /// <returns></returns>
        [DllImport("winmm.dll")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

        /// <summary>
        /// 加载声音文件
        /// </summary>
        /// <param name="backMusic">背景音乐</param>
        /// <param name="winMusic">中奖音乐</param>
        /// <param name="_customMusice">自定义音乐</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LoadMusicFile(string backMusic, string winMusic, string _customMusice)
        {
            // Failures here are logged, while the play methods show them in a message box.
            try
            {
                // The name is appended with no separator, so it must be relative to the base
                // directory, e.g. "C:\App\" + "bg.wav" gives "C:\App\bg.wav".
                string url = AppDomain.CurrentDomain.BaseDirectory + backMusic;
                if (File.Exists(url))
                {
                    _player.SoundLocation = url;
                    // Loads in the background so the caller is not blocked while the file is read.
                    _player.LoadAsync();
                }
                else
                    _player.SoundLocation = string.Empty;

                url = AppDomain.CurrentDomain.BaseDirectory + winMusic;
                if (File.Exists(url))
                    _sound.SoundLocation = url;
                else
                    _sound.SoundLocation = string.Empty;

                // The parameter shadows the field, so the class prefix is needed to store into the
                // static field.
                Sound1._customMusice = AppDomain.CurrentDomain.BaseDirectory + _customMusice;
                // Clearing the path makes later PlayCustomMusic calls return without touching MCI.
                if (!File.Exists(Sound1._customMusice))
                    Sound1._customMusice = string.Empty;
            }
            catch (Exception exx)
            {
                LogFile.WriteLog(exx);
            }
        }

        /// <summary>
        /// 中奖音乐
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlayWin()
        {
            try
            {
                // Stopping the background first lets the win sound replace the loop.
                _player.Stop();
                // An empty location means the win file was missing at load, so playback is
                // skipped.
                if (!_sound.SoundLocation.Equals(string.Empty))
                    _sound.Play();
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
        }

        /// <summary>
        /// 背景音乐
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlayBg()
        {
            try
            {
                // Stops the win sound so the background loop starts cleanly.
                _sound.Stop();
                if (!_player.SoundLocation.Equals(string.Empty))
                    _player.PlayLooping();
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Stop()
        {
            try
            {
                _player.Stop();
                _sound.Stop();
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
        }

        /// <summary>
        /// 播放自定义的文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlayCustomMusic()
        {
            // Empty means no custom file was found at load time.
            if (_customMusice.Equals(string.Empty))
                return;
            try
            {
                // A buffer of 256 characters receives the short form; its capacity is passed as
                // the buffer length.
                StringBuilder shortPath = new StringBuilder(256);
                int length0 = shortPath.Capacity;
                GetShortPathName(_customMusice, shortPath, length0);
                // The field is overwritten with the short path. If the call writes nothing, the
                // field becomes empty and later calls return at the first check.
                _customMusice = shortPath.ToString();

                // Closes any open MCI device first, so the alias MyMusic is free to reuse; the
                // quotes let paths with spaces through.
                mciSendString("CLOSE all", null, 0, 0);
                mciSendString("OPEN \"" + _customMusice + "\" ALIAS MyMusic", null, 0, 0);
                // MCI result codes are ignored, so the catch handles only managed exceptions.
                mciSendString("PLAY MyMusic", null, 0, 0);
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
        }

        /// <summary>
        /// 停止播放自定义的文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StopCustomMusic()
        {
            // Closing all devices also ends playback started by PlayMusic, since both use the same
            // alias.
            mciSendString("CLOSE all", null, 0, 0);
        }

        /// <summary>
        /// 播放执行文件中的音乐
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PlayMusic(string fileName)
        {
            // Unlike the custom file, fileName is used as given: it is not joined to the base
            // directory and not checked for existence.
            if (string.IsNullOrEmpty(fileName))
                return;
            try
            {
                StringBuilder shortPath = new StringBuilder(256);
                int length0 = shortPath.Capacity;
                // The short path stays local, so repeated calls with the same name convert it
                // again.
                GetShortPathName(fileName, shortPath, length0);
                mciSendString("CLOSE all", null, 0, 0);
                mciSendString("OPEN \"" + shortPath.ToString() + "\" ALIAS MyMusic", null, 0, 0);
                mciSendString("PLAY MyMusic", null, 0, 0);
            }
            catch (Exception exx)
            {
                MessageBox.Show(exx.Message);
            }
        }

        /// <summary>
        /// 停止播放执行文件中的音乐
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StopMusic()
        {
            // Same command as StopCustomMusic, so either method stops both kinds of MCI playback.
            mciSendString("CLOSE all", null, 0, 0);
        }

    }
}

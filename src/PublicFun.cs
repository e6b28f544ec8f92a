/*
 * Lets the user pick a sound file in an open-file dialog and returns its path. It returns null
 * when the dialog is closed without OK, so callers must check for null.
 */
using System.Windows.Forms;

namespace LuckyDraw
{
    public static class PublicFun
    {
        //声音文件选择
        public static string OpenFilePath()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = "(*.wav; *.mp3; *.wma; *.mid)|*.wav; *.mp3; *.wma; *.mid|All files (*.*)|*.*";
            openFileDialog.DefaultExt = ".wav";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            return openFileDialog.FileName;
        }
    }
}

/*
 * Declares two Win32 functions as public static externs: GetShortPathName from kernel32 and the
 * MCI command sender mciSendString from winmm. Both use CharSet.Auto, and the class holds no state
 * of its own.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll
{
    public class APIClass
    {

        #region api
        /// <summary>
        /// EntryPoint names the exported function. With CharSet.Auto the runtime binds to the
        /// Unicode or ANSI export of the function at load time.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto)]
        public static extern int GetShortPathName(string lpszLongPath, string shortFile, int cchBuffer);

        #region music
        /// <summary>
        /// mci设备命令字符串发送函数
        /// </summary>
        /// <param name="lpstrCommand">需要执行的命令字符串指针</param>
        /// <param name="lpstrReturnString">指定接收返回信息</param>
        /// <param name="uReturnLength">执行成功返回信息的大小</param>
        /// <param name="hwndCallback"></param>
        /// <returns></returns>
        [DllImport("winmm.dll", EntryPoint = "mciSendString", CharSet = CharSet.Auto)]
        public static extern int mciSendString(string lpstrCommand, string lpstrReturnString, int uReturnLength, int hwndCallback);


        #endregion
        #endregion
    }
}

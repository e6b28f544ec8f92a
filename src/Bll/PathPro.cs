using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 应用程序基路径处理
    /// </summary>
    public class PathPro
    {
        private static string appStartupPath;
        private static string prizeImagePath;
        private static string bgImagePath;
        private static string photoPath;
        private static string dataPath;

        static PathPro()
        {
            // Trailing backslash lets the folder names below be appended directly.
            appStartupPath = Application.StartupPath + @"\";

            // The "lucker.." segment stays in the string as written; Windows path handling decides
            // what it resolves to.
            prizeImagePath = appStartupPath + @"..\lucker..\prize\";
            bgImagePath = appStartupPath + @"..\lucker..\images\";
            photoPath = appStartupPath + @"..\lucker..\photos\";
            dataPath = appStartupPath +  @"..\lucker..\资料文件\";
        }

       
        /// <summary>
        /// 应用启动的路径
        /// </summary>
        public static string AppStartupPath
        {[MethodImpl(MethodImplOptions.NoInlining)]get { return appStartupPath; } }     
      
        /// <summary>
        /// 奖项图片的路径
        /// </summary>
        public static string PrizeImagePath
        {[MethodImpl(MethodImplOptions.NoInlining)]get { return prizeImagePath; } }
       
        /// <summary>
        /// 背景图的路径
        /// </summary>
        public static string BgImagePath
        {[MethodImpl(MethodImplOptions.NoInlining)]get { return bgImagePath; } }
      
        /// <summary>
        /// 照片存放的路径
        /// </summary>
        public static string PhotoPath
        {[MethodImpl(MethodImplOptions.NoInlining)]get { return photoPath; } }
      
        /// <summary>
        /// 表证的路径
        /// </summary>
        public static string DataPath
        { [MethodImpl(MethodImplOptions.NoInlining)]get { return dataPath; } }      

        /// <summary>
        /// 取得全文件名
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetFullFileName(string fileName)
        {
            // A colon after the first character is taken as a drive-qualified absolute path, and a
            // name under the startup folder as a full path: both are returned unchanged; null or
            // empty also passes straight through.
            if (string.IsNullOrEmpty(fileName) || fileName.IndexOf(":") > 0 || fileName.StartsWith(appStartupPath)) 
                return fileName;
            // Relative names are joined to BaseDirectory, which already ends with a separator, so
            // "a.txt" becomes BaseDirectory plus "a.txt".
            return (AppDomain.CurrentDomain.BaseDirectory + fileName);
        }

        /// <summary>
        /// 打开应用程序文夹
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenAppPath()
        {
            OpenFolder(Application.StartupPath);
        }

        /// <summary>
        /// 打开指定的文件夹
        /// </summary>
        /// <param name="path"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenFolder(string path)
        {
            try
            {
                // The "/select," argument tells Explorer to open the parent folder with path
                // highlighted rather than open path itself.
                Process.Start("explorer", @"/select," + path);              
            }
            catch (Exception ex)
            {
                // Clipboard access can itself fail, so a plain message without the path is the
                // last resort.
                try
                {
                    // The fallback copies and shows the startup folder, not the path that was
                    // passed in.
                    Clipboard.SetData(DataFormats.Text, Application.StartupPath);
                    MessageBox.Show("打开目文件失败\r\n" + Application.StartupPath + "\r\n此文件路径已复制到剪切板,请手动打开文件夹\r\n" + ex.Message);
                }
                catch
                {
                    MessageBox.Show("打开目文件失败:" + ex.Message);                    
                }
            }
        }


    }
}

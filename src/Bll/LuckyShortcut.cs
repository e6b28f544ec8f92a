/*
 * Creates a desktop shortcut to the running executable, named with the product version. It reports
 * the outcome in message boxes and refuses when that shortcut already exists; any exception is
 * logged and shown rather than rethrown.
 */
using System;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    public class LuckyShortcut
    {
        public static void CreateShortcut()
        {
            string shortcutPath;
            try
            {
                // Because the version is in the name, each release gets its own shortcut, and the
                // duplicate check only matches this version.
                string DisplayedConfigName="LuckyDraw "+Application.ProductVersion;        //快捷方式的名字
                //建立快捷方式到桌面
                shortcutPath=Environment.GetFolderPath(Environment.SpecialFolder.Desktop)+"\\"+DisplayedConfigName+".lnk";
                //判定快捷方式路径
                if(System.IO.File.Exists(shortcutPath))
                {
                    MessageBox.Show(@"请勿重复建立快捷方式");
                    return;
                }
                Shortcut.CreateShortcut(shortcutPath, Application.ExecutablePath, Application.StartupPath, DisplayedConfigName, null); 

                MessageBox.Show(@"已成功建立快捷方式");
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                MessageBox.Show( ex.Message);    
            }
        }
    }
}

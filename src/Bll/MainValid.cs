/*
 * Runs start-up checks and dialogs for the application. It shows a help dialog when a config
 * setting allows it and a helper DLL is present, and shows a welcome scene when the global config
 * enables it. It also confirms that the data folder and data.db exist and that the database can be
 * written. If the write test fails, it clears the start-up folder's attributes and retries once,
 * then shows guidance or the returned message.
 */
using System;
using System.Windows.Forms;
using System.IO;
using LuckyDraw.Model;
using System.Runtime.CompilerServices;
namespace LuckyDraw.Bll
{
    public class MainValid
    {
        /// <summary>
        /// 显示软件使用帮助
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowHelpDialog(IWin32Window win)
        {
            try
            {
                // Help is shown only when IsShowHelpForm is null or empty, so any non-empty value
                // suppresses it; config read errors are logged, not rethrown.
                AppConfigPro config = new AppConfigPro("app.config");
                string isShow = config.AppConfigGet("IsShowHelpForm");
                ShowHelpDialog(win, string.IsNullOrEmpty(isShow));
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// 显示软件使用帮助
        /// </summary>
        /// <param name="win"></param>
        /// <param name="isShow"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowHelpDialog(IWin32Window win,bool isShow)
        {
            try
            {
                // Both conditions must hold: the caller allows it and HelpDlg.dll exists beside
                // the executable; the dialog result is ignored.
                if (isShow && File.Exists(Application.StartupPath + "/HelpDlg.dll"))
                {
                    frmHelpFast help = new frmHelpFast();
                    DialogResult ret = help.ShowDialog(win);
                }
            }
            catch (Exception exc)
            {
                LogFile.WriteLog(exc);
            }
        }

        /// <summary>
        /// 显示欢迎界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowWelocome(Form frm)
        {
            /// 欢迎窗体
            if (MainConfigs.Config.EnterWelcome && string.IsNullOrEmpty(MainConfigs.Config.BeforeBgFile) == false)
            {
                // The scene copies the owner's bounds and maximized state and is modal to it.
                frmScene welcome = new frmScene("Before", frm.Bounds, frm.WindowState == FormWindowState.Maximized);
                welcome.ShowDialog(frm);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckWriteDbPurview()
        {
            bool check = false;

            bool ret = false;
            string message = string.Empty;

            /// 检查当前的用户文件夹是否存在
            string dirName = AppDomain.CurrentDomain.BaseDirectory + Constant.DATA_DIR_R2S;
            // A missing data subfolder or missing data.db fails the check before any database
            // access is attempted.
            if (Directory.Exists(dirName) == false || File.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\data.db") == false)
            {
                check = true;
            }

            if (check)
            {
                MessageBox.Show("登录验证失败！", Constant.TI_TLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            try
            {
                Users users = new Users();
                // Empty string means writable; bool.FalseString ("False") triggers the attribute
                // reset and retry; any other text is shown as a warning.
                message = users.EnableWriteDB();
                if (message.Equals(string.Empty) == false)
                {
                    if (message == bool.FalseString)
                    {
                        try
                        {
                            DirectoryInfo info = new DirectoryInfo(Application.StartupPath);
                            // After clearing attributes the write test is retried once; success
                            // returns true at once, and any exception here is swallowed so the
                            // help page path below still runs.
                            info.Attributes = 0;
                            message = users.EnableWriteDB();
                            if (message.Equals(string.Empty))
                            {
                                ret = true;
                                return ret;
                            }
                        }
                        catch
                        {
                        }

                        string newUrl = Constant.ER_ROR_UPDATT;
                        // When Common.IsThanWin8 returns true the alternate page path is used, and
                        // either page opens only if its file exists under the start-up path.
                        if (Common.IsThanWin8())
                        {
                            newUrl = Constant.ERROR_TIPS_URL2;
                        }

                        if (File.Exists(Application.StartupPath + newUrl))
                        {
                            frmCommHelp dlg = new frmCommHelp(Constant.TI_TLE, newUrl);
                            dlg.ShowDialog();
                        }
                    }
                    else
                    {
                        MessageBox.Show(message, Constant.TI_TLE, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    
                    // Every non-empty result ends here with false, after any dialog.
                    return false;
                }
                ret = true;
            }
            catch (Exception exp)
            {
                // Unexpected errors are logged and reported as not writable.
                LogFile.WriteLog(exp);
                ret = false;
            }
            return ret;
        }
    }
}

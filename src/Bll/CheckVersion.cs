/*
 * Checks for a newer release of the running program without blocking the form. The constructor
 * stores the given LinkLabel, sets its text to a checking message and starts an asynchronous
 * download of the version list at Common.CheckVersion. When the download completes, the handler
 * picks this product's entry from the list and compares it with the executing assembly's version.
 * If the remote version is newer, the label shows it and a click opens a download page chosen by
 * product type. Otherwise the label shows that the program is up to date and is disabled.
 */
using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Net;
using LuckyDraw.Model;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 檢查更新，異步
    /// </summary>
    public class CheckVersion
    {
        /// <summary>
        /// 顯示更新狀態的連結
        /// </summary>
        private readonly System.Windows.Forms.LinkLabel lblCheckVersion = null;

        /// <summary>
        /// 構造函數
        /// </summary>
        public CheckVersion(System.Windows.Forms.LinkLabel lblCheckVersion)
        {
            this.lblCheckVersion = lblCheckVersion;
            this.lblCheckVersion.Text = "正在檢查更新";
            // The field is assigned before the download starts because the completion handler
            // writes to this label.
            this.QueryVersion();
        }

        /// <summary>
        /// 查詢版本
        /// </summary>
        private void QueryVersion()
        {
            Uri uri = new Uri(Common.CheckVersion, UriKind.Absolute);
            WebClient wc = new WebClient();
            // The handler is attached before DownloadDataAsync is called. WebClient raises the
            // completion event on the synchronization context captured at the call, so the handler
            // can update the label when this object is built on the UI thread.
            wc.DownloadDataCompleted += new DownloadDataCompletedEventHandler(QueryVersionCompleted);
            wc.DownloadDataAsync(uri);
        }


        /// <summary>
        /// 查詢完畢之後
        /// </summary>
        private void QueryVersionCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    LogFile.WriteLog(e.Error);
                    return;
                }
                if (e.Result.Length == 0)
                {
                    return;
                }
                if (e.Cancelled)
                {
                    return;
                }

                Version ver = new Version(Encoding.UTF8.GetString(e.Result).Trim().Split('|')[(int)CurrentProductInfo.ProductType].Trim().Split(',')[0]);

                if (Assembly.GetExecutingAssembly().GetName().Version < ver)
                {
                    this.lblCheckVersion.Text = "有新版本(" + ver.ToString();
                    // The click handler is attached only in this branch, so the link opens nothing
                    // unless a newer version was found.
                    this.lblCheckVersion.LinkClicked += new LinkLabelLinkClickedEventHandler(lblCheckVersion_LinkClicked);
                    return;
                }
                this.lblCheckVersion.Text = "已是最新版本";
                this.lblCheckVersion.Enabled = false;
            }
            catch (Exception ex)
            {
                // An index past the end of the list or an unparsable version string ends up here;
                // it is logged and the label keeps its checking text.
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// 有新版本，開始下載
        /// </summary>
        private void lblCheckVersion_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string url = "LuckyStoreSetup/LuckyDraw.rar";
            // Both LuckyShop types use the warehouse setup path. Every other type keeps the
            // default store path.
            switch (CurrentProductInfo.ProductType)
            {
                case ProductType.LuckyDraw4:
                case ProductType.LuckyDraw2:
                    url = "LuckyStoreSetup/LuckyDraw.rar";
                    break;
                case ProductType.LuckyShop4:
                case ProductType.LuckyShop2:
                    url = "LuckyWareHouseSetup/LuckyDraw.rar";
                    break;
                default:
                    break;
            }
            // The full address is Common.WebSite followed by "Magazine/" and the chosen path.
            Common.OpenUrl(Common.WebSite + "Magazine/" + url);
        }
    }
}

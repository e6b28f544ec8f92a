/*
 * Downloads a user list from the configured URL on a BackgroundWorker, saves each user's photo
 * into the data image folder and registers it as a person, showing percent progress in lblStatus
 * and reloading the person grid at the end. The click handler disables the download button and
 * RunWorkerCompleted re-enables it, so only one worker runs per click cycle. With no URL
 * configured, the click instead does what toolStripMenuItem2 does. The file also switches photo
 * mode on or off and disposes the form's components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Text;
using System.ComponentModel;

using Dv.WinForm.SplitButton;

using LuckyDraw.Bll;
using LuckyDraw.Model;

namespace LuckyDraw
{
    public partial class frmPerson : Form
    {
        #region 新版api

        //链接网络显示数据信息
        private void splitButtonDownload_Click(object sender, EventArgs e)
        {
            // An empty URL gives nothing to fetch, so the click falls back to showing
            // frmPersonDownPhotoFromTxt through the menu item handler.
            if (string.IsNullOrEmpty(MainConfigs.Config.DownloadPersonInfo.Url))
            {
                toolStripMenuItem2_Click(null, null);
                return;
            }
            try
            {
                this.lblStatus.Text = "";
                // The button stays disabled until RunWorkerCompleted, or the catch below if setup
                // throws, so repeated clicks cannot start parallel downloads.
                this.splitButtonDownload.Enabled = false;
                BackgroundWorker worker = new BackgroundWorker();
                // ReportProgress throws unless this is set.
                worker.WorkerReportsProgress = true;
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkers_RunWorkerCompleted);
                worker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorkers_ProgressChanged);
                worker.DoWork += new DoWorkEventHandler(BackgroundWorkers_DoWork);
                // DoWork runs on a pool thread, while ProgressChanged and RunWorkerCompleted come
                // back on the UI thread that started the worker.
                worker.RunWorkerAsync();
            }
            catch (Exception exce)
            {
                this.splitButtonDownload.Enabled = true;
                LogFile.WriteLog(exce.Message);
            }
        }

        /// <summary>
        /// All exceptions are caught here, so RunWorkerCompleted always follows and the button
        /// comes back.
        /// </summary>
        private void BackgroundWorkers_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                WebClient c = new WebClient();
                c.Encoding = Encoding.UTF8;
                List<WxUser> users = DownloadPhotoFromTxt.HandlerDownloadResult(c.DownloadString(
                new Uri(MainConfigs.Config.DownloadPersonInfo.Url)));
                // An empty list returns before the folder is created; the completed handler still
                // reloads the grid.
                if (users.Count == 0)
                {
                    return;
                }

                //初始化数据文件夹和文件
                InitDataFile();

                //下载程序
                Persons persons = new Persons();
                // n counts only successful downloads. With 4 users and the third success, progress
                // is 3*100/4 = 75, and skipped or failed users never push it to 100.
                int n = 0;
                foreach (var item in users)
                {
                    // Each photo is stored under the user's OpenId, and that file name is what
                    // identifies an existing person.
                    string filename = item.OpenId + ".jpg"; //重命名图片类型

                    // An OpenId with characters not allowed in file names is logged and skipped
                    // rather than passed to DownloadFile.
                    if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
                    {
                        LogFile.WriteLog(
                            "" + item.OpenId +
                            "" + item.NickName +
                            "");
                        continue;
                    }

                    // A photo already registered is skipped, so running the download again adds no
                    // duplicates.
                    if (persons.IsExistByPhoto(filename))
                    {
                        continue;
                    }

                    try
                    {
                        // The download comes before AddPhotoForDraraTix, so a failed download adds
                        // no person.
                        new System.Net.WebClient().DownloadFile(item.Photo,
                            Gloable.DataImagePath() + filename);   //下载图片

                        //填充员工信息
                        persons.AddPhotoForDraraTix(item.NickName, filename);

                        //进度条
                        (sender as BackgroundWorker).ReportProgress(++n * 100 / users.Count);
                    }
                    catch (Exception exce)
                    {
                        // A failure for one user is logged and the loop moves on to the next.
                        LogFile.WriteLog(
                            "" +
                            exce.Message +
                            "" + item.OpenId +
                            "" + item.NickName +
                            "");
                    }
                }

            }
            catch (Exception exce)
            {
                // Failures in fetching or parsing the list, or in creating the folder, end the
                // whole run.
                MessageBox.Show("" +
                    exce.Message +
                    "");
            }
        }

        private void BackgroundWorkers_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.lblStatus.Text = "" + e.ProgressPercentage.ToString() + " %";
        }

        private void BackgroundWorkers_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.splitButtonDownload.Enabled = true;
            // Reloads the grid so newly added persons appear.
            LoadPersons();
        }

        /// <summary>
        /// Creates the folder that the downloaded photos are saved to, when it is absent.
        /// </summary>
        private void InitDataFile()
        {
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Gloable.DataImagePath());
        }

        #endregion

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // The main form is hidden while the modal dialog is open and shown again once it
            // closes.
            frmMain.Instance.Hide();
            new frmPersonDownPhotoFromTxt().ShowDialog(this);
            frmMain.Instance.Show();
        }

        private void rbShowPhoto_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the draw mode clears the caches and the main screen so no content from the
            // old mode remains.
            LuckyDraw.Bll.Gloable.ClearCache(true, true);
            MainConfigs.Config.IsPhotoDraw = rbShowPhoto.Checked;
            MainConfigs.SavePhotoInfo();
            frmMain.Instance.ClearScreen(true, true);
            this.colPhoto.Visible = rbShowPhoto.Checked;
            this.dataGridViewTextBoxColumn4.Visible = colPhoto.Visible;
            this.toolStripMenuItem2.Enabled = this.rbShowPhoto.Checked;
            // The download button follows the menu item, so both are usable only in photo mode.
            this.splitButtonDownload.Enabled = this.toolStripMenuItem2.Enabled;
            if (this.rbShowPhoto.Checked)
            {
                dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
                // Taller rows leave room for the photos in the grid.
                dataGridView1.RowTemplate.Height = 35;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

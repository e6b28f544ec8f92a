/*
 * Lets the user pick a text file, read it whole in the system's default encoding, and hand that
 * text to DownloadPhotoFromTxt: HandlerDownloadResult parses it, and DownloadPhotos uses that
 * result and returns the count shown in lblInfo.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// Downloads the persons' photos listed in a text file (DownloadPhotoFromTxt).
    /// </summary>
    public partial class frmPersonDownPhotoFromTxt : Form
    {
        public frmPersonDownPhotoFromTxt()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.txtFile.Text = dialog.FileName;
            }
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // File.Exists returns false for an empty or invalid path, so an empty text box also
            // gets this message.
            if (!File.Exists(this.txtFile.Text))
            {
                MessageBox.Show("请选择要下载照片的文本文件!");
                return;
            }
            this.btnDownload.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                int count = DownloadPhotoFromTxt.DownloadPhotos(DownloadPhotoFromTxt.HandlerDownloadResult(File.ReadAllText(this.txtFile.Text, Encoding.Default)));
                this.lblInfo.Text = string.Format("已下载 {0} 张照片。", count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.Cursor = Cursors.Default;
            this.btnDownload.Enabled = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;

namespace LuckyDraw
{
    /// <summary>
    /// Shows one help page of the program's folder, given by its path under the startup folder.
    /// </summary>
    public partial class frmCommHelp : Form
    {
        private string helpFile;

        public frmCommHelp(string title, string url)
        {
            InitializeComponent();
            this.Text = title;
            this.helpFile = Application.StartupPath + url;
        }

        private void frmCommHelp_Load(object sender, EventArgs e)
        {
            if (File.Exists(this.helpFile))
            {
                this.webHelp.Navigate(this.helpFile);
            }
            else
            {
                this.lblMissing.Text = "找不到帮助文件：" + this.helpFile;
                this.lblMissing.Visible = true;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

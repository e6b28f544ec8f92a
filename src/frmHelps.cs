/*
 * Lists the files in the help folder beside the program whose extension starts with htm, and shows
 * the chosen one in the browser. Load fills the list and selects the first entry, which then opens
 * through the selection handler.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LuckyDraw
{
    /// <summary>
    /// 使用帮助: lists the help pages in the help folder of the program and shows the chosen one.
    /// </summary>
    public partial class frmHelps : Form
    {
        /// <summary>
        /// Pages are joined onto this path both when they are listed and when they are opened.
        /// </summary>
        private string helpPath = Application.StartupPath + @"\help";

        public frmHelps()
        {
            InitializeComponent();
        }

        private void frmHelps_Load(object sender, EventArgs e)
        {
            if (Directory.Exists(this.helpPath))
            {
                foreach (string file in Directory.GetFiles(this.helpPath, "*.htm*"))
                {
                    this.lstPages.Items.Add(Path.GetFileName(file));
                }
            }
            // Treats a missing folder and an empty one alike; returning here leaves nothing
            // selected, so nothing is opened.
            if (this.lstPages.Items.Count == 0)
            {
                this.lblMissing.Text = "找不到帮助文件：" + this.helpPath;
                this.lblMissing.Visible = true;
                return;
            }
            // Raises SelectedIndexChanged, which opens this first page.
            this.lstPages.SelectedIndex = 0;
        }

        private void lstPages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstPages.SelectedIndex >= 0)
            {
                this.webHelp.Navigate(this.helpPath + @"\" + this.lstPages.SelectedItem);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

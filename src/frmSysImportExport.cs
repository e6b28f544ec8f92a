/*
 * Exports and imports the program's data through FilePacker. Export writes a single file chosen in
 * a save dialog. Import reads one back after the user confirms that files of the same name will be
 * overwritten. Both handlers log any exception through LogFile and show its message, so it does
 * not escape the click event.
 */
using System;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Bll.Files;

namespace LuckyDraw
{
    /// <summary>
    /// 数据导入导出: packs the program's data folders into one file and unpacks such a file back
    /// (FilePacker).
    /// </summary>
    public partial class frmSysImportExport : Form
    {
        /// <summary>
        /// Shared by both dialogs; each pair is display text and pattern, separated by '|', with
        /// .resources offered first and any file as the fallback.
        /// </summary>
        private const string FileFilter = "数据文件(*.resources)|*.resources|All files (*.*)|*.*";

        public frmSysImportExport()
        {
            InitializeComponent();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = FileFilter;
            // DefaultExt adds .resources when the typed name has no extension.
            saveFileDialog.DefaultExt = ".resources";
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            try
            {
                FilePacker.PackFile(saveFileDialog.FileName);
                MessageBox.Show(this, "数据已导出到：" + saveFileDialog.FileName, Constant.TI_TLE);
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                MessageBox.Show(this, ex.Message, Constant.TI_TLE);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = FileFilter;
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The question is asked only after a file has been chosen, and answering No leaves
            // everything untouched.
            if (MessageBox.Show(this, "导入的数据将覆盖同名的文件，继续吗？", Constant.TI_TLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                FilePacker.UnPackFile(openFileDialog.FileName);
                MessageBox.Show(this, "数据已导入。", Constant.TI_TLE);
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                MessageBox.Show(this, ex.Message, Constant.TI_TLE);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

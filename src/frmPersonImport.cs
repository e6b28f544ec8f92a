using System;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// Imports the persons of an Excel file. The grid's columns are the columns the file's first
    /// row must name, in this order.
    /// </summary>
    public partial class frmPersonImport : Form
    {
        private string fileName;

        public frmPersonImport(string fileName)
        {
            InitializeComponent();
            this.fileName = fileName;
            this.lblFile.Text = "文件：" + fileName;
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            ImportPerson.ImportPersonExcel(this.dgvColumns, this.fileName);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

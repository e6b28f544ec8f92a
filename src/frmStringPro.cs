using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LuckyDraw.XlsReader;

namespace LuckyDraw
{
    /// <summary>
    /// Aligns a list of names, one a line, to one length with full-width spaces (TextAlignPro).
    /// </summary>
    public partial class frmStringPro : Form
    {
        public frmStringPro()
        {
            InitializeComponent();
            this.cboWay.SelectedIndex = 1;
        }

        private void btnAlign_Click(object sender, EventArgs e)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            foreach (string line in this.txtNames.Lines)
            {
                if (line.Trim() != string.Empty)
                {
                    table.Rows.Add(line.Trim());
                }
            }
            // The combo lists Left, Center and Right, the values after TextAlignWay.None.
            new TextAlignPro().AlignmentText(ref table, 0, (TextAlignWay)(this.cboWay.SelectedIndex + 1), (int)this.nudLength.Value, '　');
            List<string> lines = new List<string>();
            foreach (DataRow row in table.Rows)
            {
                lines.Add(row[0].ToString());
            }
            this.txtNames.Lines = lines.ToArray();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

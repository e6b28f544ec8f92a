/*
 * Sets one remark and group on the persons whose ids the caller passes in. Load fills the group
 * list, and Modify sends both values to Persons.ModifyRemarkAndGroup.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// Sets one remark and one group on several persons at once.
    /// </summary>
    public partial class frmPersonModifyBatch : Form
    {
        private List<int> ids;

        public frmPersonModifyBatch(List<int> ids)
        {
            InitializeComponent();
            this.ids = ids;
        }

        private void frmPersonModifyBatch_Load(object sender, EventArgs e)
        {
            this.lblCount.Text = string.Format("修改选中的 {0} 名人员：", this.ids.Count);
            // The blank first item lets the user choose an empty group text.
            this.cboGroup.Items.Add(string.Empty);
            foreach (DataRow row in new Persons().GetGroupNames().Rows)
            {
                this.cboGroup.Items.Add(row["GroupName"]);
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            // Text is read rather than SelectedItem, so a group name typed into the editable combo
            // is sent as well.
            string result = new Persons().ModifyRemarkAndGroup(this.ids, this.txtRemark.Text.Trim(), this.cboGroup.Text.Trim());
            // An empty result string means success; any other string is shown to the user as the
            // reason.
            if (result == string.Empty)
            {
                // Setting DialogResult closes this modal dialog with OK, so the caller can tell
                // that a change was made.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(result, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * A dialog that edits several prize records at once. The constructor stores the ids. Load fills
 * the group list and pre-fills each field whose lookup returns exactly one value. Confirm sends
 * only the fields whose checkbox is ticked to Prize.Modify. Each checkbox enables or disables its
 * own input and refreshes whether Confirm can be pressed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    public partial class frmPrizeBatchModify : Form
    {
        private List<int> m_lstIds;

        #region 构造方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ids">Id集合</param>
        public frmPrizeBatchModify(List<int> ids)
        {
            InitializeComponent();
            m_lstIds = ids;
        }
        #endregion

        #region 事件
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmPrizeBatchModify_Load(object sender, EventArgs e)
        {
            this.lblAlertMsg.Text = string.Empty;

            LoadGroup();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.lblAlertMsg.Text = string.Empty;

            try
            {
                Prize modPrize = new Prize();
                // A disabled field is passed as null, while an enabled field left blank is passed
                // as an empty string, so the two cases stay distinct for Modify.
                string strMsg = modPrize.Modify(m_lstIds,
                    cboOrganization.Enabled ? cboOrganization.Text.Trim() : null,
                    txtCount.Enabled ? txtCount.Text.Trim() : null,
                    cboGroup.Enabled ? cboGroup.Text.Trim() : null);

                // A null or empty message counts as success; setting DialogResult to OK ends the
                // modal dialog without calling Close.
                if (string.IsNullOrEmpty(strMsg))
                {
                    DialogResult = DialogResult.OK;
                    return;
                }

                MessageBox.Show(strMsg, "消息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "消息", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ckbGroup_CheckedChanged(object sender, EventArgs e)
        {
            cboGroup.Enabled = ckbGroup.Checked;
            CheckFoCheckBox();
        }

        private void ckbOrganization_CheckedChanged(object sender, EventArgs e)
        {
            cboOrganization.Enabled = ckbOrganization.Checked;
            CheckFoCheckBox();
        }

        private void ckbCount_CheckedChanged(object sender, EventArgs e)
        {
            txtCount.Enabled = ckbCount.Checked;
            CheckFoCheckBox();
        }
        #endregion

        private void CheckFoCheckBox()
        {
            // Confirm is enabled only while at least one of the three boxes is ticked. ckbGroup
            // starts checked in the designer, so Confirm starts enabled.
            btnConfirm.Enabled = (ckbGroup.Checked || ckbOrganization.Checked || ckbCount.Checked);
        }

        #region LoadGroup 载入小组
        private void LoadGroup()
        {
            DataTable dt = null;

            dt = new Persons().GetGroupNames();

            // The leading empty item lets the user choose a blank group.
            cboGroup.Items.Add("");

            foreach (DataRow dr in dt.Rows)
            {
                cboGroup.Items.Add(dr["GroupName"]);
            }

            Prize modPrize = new Prize();

            // 加载并选中小组
            dt = modPrize.GetGroupBy(m_lstIds, "GroupName");

            // The combo is pre-filled only when exactly one row comes back. Zero or several rows
            // leave it unchanged; the same rule applies to the two lookups below.
            if (dt.Rows.Count == 1)
            {
                cboGroup.Text = dt.Rows[0]["GroupName"].ToString();
            }


            // 加载并选中奖项
            dt = modPrize.GetGroupBy(m_lstIds, "PrizeItem");

            if (dt.Rows.Count == 1)
            {
                cboOrganization.Text = dt.Rows[0]["PrizeItem"].ToString();
            }


            // 加载奖品名称
            dt = modPrize.GetGroupBy(m_lstIds, "PrizeName");

            if (dt.Rows.Count == 1)
            {
                txtCount.Text = dt.Rows[0]["PrizeName"].ToString();
            }
        }
        #endregion
    }
}

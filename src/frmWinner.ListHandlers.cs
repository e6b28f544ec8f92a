/*
 * Event handlers for the winner-list form, tied to the dgvWinner grid, its toolbar buttons, its
 * filter checkboxes and its keys. The filter and prize-category handlers rebind the grid through
 * GetWinner. The pay, abstain, cancel, delete and clear actions collect row IDs with
 * DataGridViewHandler and pass them to a new Persons instance. After that call they either restyle
 * the affected rows in place or rebind through GetWinner. Form-level keys export or delete the
 * WinLog history, or close the form with a configured shortcut chosen by isRend.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    public partial class frmWinner : Form
    {
        //更改奖项类别时重新绑定
        private void cmbPrize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any change of prize category runs GetWinner again, so the grid shows only the newly
            // chosen category.
            this.GetWinner();
        }

        #region 过滤显示已领取或未领取奖品的名单
        //是否只查看已领取奖品的人员 
        private void cboxReceive_CheckedChanged(object sender, EventArgs e)
        {
            //绑定期间禁止切换过滤条件
            chkNoWinner.Enabled = false;
            // Both filter checkboxes stay disabled while GetWinner runs, so neither can be toggled
            // in the middle of a rebind.
            chkPermitTwice.Enabled = false;

            this.GetWinner();

            chkPermitTwice.Enabled = true;
            // chkPermitTwice is always re-enabled, but chkNoWinner is re-enabled only while
            // chkPermitTwice is unchecked.
            chkNoWinner.Enabled = !chkPermitTwice.Checked;
        }

        //是否只查看未领取奖品的人员
        private void cboxReceivePN_CheckedChanged(object sender, EventArgs e)
        {
            this.GetWinner();
        }
        #endregion

        #region 发放奖品记录

        //发奖品 
        private void toolBtnPay_Click(object sender, EventArgs e)
        {
            // With nothing selected the user gets a prompt and no update is sent.
            if (dgvWinner.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先勾选需要发奖的获奖人员！");
                return;
            }

            try
            {
                // Every selected row's abstain checkbox is read through EditedFormattedValue,
                // which includes an uncommitted edit. A single abstainer cancels the whole batch
                // before any update is sent.
                foreach (DataGridViewRow row in dgvWinner.SelectedRows)
                {
                    if ((bool)row.Cells[dataGridViewCheckBoxColumn2.Name].EditedFormattedValue)
                    {
                        MessageBox.Show(this, "请先从选择中排除弃权的中奖人！", "提示");
                        return;
                    }
                }

                // All selected IDs go to one ReceivePrize call with true. Rows are restyled only
                // after the call returns, so an exception leaves the grid as it was and shows the
                // message.
                List<int> idList = LuckyDraw.Bll.DataGridViewHandler.GetSelectedRowID(this.dgvWinner);
                Persons bllPersons = new Persons();
                bllPersons.ReceivePrize(idList, true);

                //设置领取着颜色显示绿色，表示已领取
                foreach (DataGridViewRow row in this.dgvWinner.SelectedRows)
                {
                    // The received column is ticked and the row turns green in place, without a
                    // rebind.
                    row.Cells[dataGridViewCheckBoxColumn1.Name].Value = true;
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Green;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show((ex.Message));
            }
        }

        //单击领取复选框，修改单个获奖人员的领取状态
        private void dgvWinnerList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //只查看已领取名单时不允许修改
            if (chkPermitTwice.Checked)
            {
                // Clicks are ignored while chkPermitTwice is checked.
                return;
            }
            // A row index of -1 is the header row.
            if (e.RowIndex < 0)
            {
                return;
            }
            // Only clicks in the received checkbox column are handled.
            if (dgvWinner.Columns[e.ColumnIndex].Name != dataGridViewCheckBoxColumn1.Name)
            {
                return;
            }

            DataGridViewCheckBoxCell cell = dgvWinner.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
            int winnerID = LuckyDraw.Bll.DataGridViewHandler.GetSelectedRowID(dgvWinner, e.RowIndex);

            // When CellContentClick fires, EditedFormattedValue already holds the toggled state.
            // True means the box is being ticked and false means it is being unticked.
            if ((bool)cell.EditedFormattedValue)
            {
                //弃权人员不能领奖
                if ((bool)dgvWinner.Rows[e.RowIndex].Cells[dataGridViewCheckBoxColumn2.Name].EditedFormattedValue)
                {
                    // EndEdit commits the pending edit, and then Value is overwritten with false
                    // to undo the tick. ReceivePrize is not called on this path.
                    dgvWinner.EndEdit();
                    dgvWinner.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = false;
                    MessageBox.Show(this, "弃权的中奖人不能领取奖品！", "提示");
                    return;
                }
            }
            else if (MessageBox.Show(this, "确定取消该人员的领奖记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                // Answering No puts the tick back and skips the update.
                dgvWinner.EndEdit();
                dgvWinner.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = true;
                return;
            }

            // For example, ticking a row that has not abstained gives "True", so
            // ReceivePrize([id], true) runs and the row turns green. A confirmed untick gives
            // false, and the row turns black.
            bool received = bool.Parse(cell.EditedFormattedValue.ToString());
            Persons bllPersons = new Persons();
            bllPersons.ReceivePrize(new List<int>() { winnerID }, received);

            dgvWinner.Rows[e.RowIndex].DefaultCellStyle.ForeColor = received ? System.Drawing.Color.Green : System.Drawing.Color.Black;
        }
        #endregion

        #region 弃权
        //将选中的获奖人员设为弃权
        private void toolBtnAbstain_Click(object sender, EventArgs e)
        {
            // Nothing selected means nothing is changed.
            if (dgvWinner.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的记录.");
                return;
            }
            try
            {
                if (MessageBox.Show("确定将选中的获奖人员设为弃权？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // IsAbstainChange is set to true before the update, both here and in the
                    // cancel handler. Neither handler resets it.
                    IsAbstainChange = true;
                    List<int> winnerIDList = LuckyDraw.Bll.DataGridViewHandler.GetSelectedRowID(this.dgvWinner);
                    // AbstainPrize runs with true, and only after it returns are the selected rows
                    // marked "是" and greyed out.
                    new LuckyDraw.Bll.Persons().AbstainPrize(winnerIDList, true);

                    foreach (DataGridViewRow row in this.dgvWinner.SelectedRows)
                    {
                        row.Cells[dataGridViewTextBoxColumn8.Name].Value = "是";
                        row.DefaultCellStyle.ForeColor = System.Drawing.Color.Gray;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 删除中奖记录
        /// <summary>
        /// The flow matches the abstain handler, except that AbstainPrize gets false and the grid
        /// is rebound with GetWinner instead of being edited row by row.
        /// </summary>
        private void toolBtnCancelPrize_Click(object sender, EventArgs e)
        {
            if (dgvWinner.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的记录.");
                return;
            }
            try
            {
                if (MessageBox.Show("确定删除选中的名额？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    IsAbstainChange = true;
                    List<int> winnerIDList = LuckyDraw.Bll.DataGridViewHandler.GetSelectedRowID(this.dgvWinner);
                    LuckyDraw.Bll.Persons bllPersons = new LuckyDraw.Bll.Persons();
                    bllPersons.AbstainPrize(winnerIDList, false);

                    GetWinner();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        //获奖名单表单内按删除键删除选中的获奖人员
        private void dgvWinnerList_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key acts only while the grid has focus. It reuses the delete handler and
            // passes null for sender and args, which that handler never reads.
            if (dgvWinner.Focused && e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                this.toolBtnDeleteWinner_Click(null, null);
            }
        }

        #region 删除获奖人员
        private void toolBtnDeleteWinner_Click(object sender, EventArgs e)
        {
            if (dgvWinner.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先勾选需要删除的获奖人员！");
                return;
            }
            try
            {
                if (MessageBox.Show("确定删除选中的获奖人员？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Persons bllPerson = new Persons();
                    // The selected row count is compared with GetWinnerTotal. For example, with 5
                    // winners in total, selecting 5 calls the parameterless CancelWinners, while
                    // selecting 3 passes only those 3 IDs.
                    int winnerCount = bllPerson.GetWinnerTotal();
                    //全部获奖人员被选中时清空所有获奖记录
                    if (dgvWinner.SelectedRows.Count == winnerCount)
                    {
                        bllPerson.CancelWinners();
                    }
                    else
                    {
                        List<int> winnerIDList = LuckyDraw.Bll.DataGridViewHandler.GetSelectedRowID(this.dgvWinner);
                        bllPerson.CancelWinners(winnerIDList);
                    }

                    //重新绑定数据源
                    GetWinner();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 清空获奖履历
        /// <summary>
        /// Unlike the other actions, this one has no selection guard. The confirmation is the only
        /// check before winners are cancelled.
        /// </summary>
        private void toolBtnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("确定清空所有获奖记录？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //获奖人员数据来源
                    Persons bllPerson = new Persons();
                    int winnerCount = bllPerson.GetWinnerTotal();
                    if (dgvWinner.SelectedRows.Count == winnerCount)
                    {
                        bllPerson.CancelWinners();
                    }
                    else
                    {
                        //汇总所有行索引 
                        List<int> winnerIDList = LuckyDraw.Bll.DataGridViewHandler.GetAllRowID(this.dgvWinner);
                        // In this branch the IDs come from GetAllRowID, so every row currently in
                        // the grid is passed, not only the selected ones.
                        bllPerson.CancelWinners(winnerIDList);
                    }

                    //重新绑定数据源
                    GetWinner();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        //退出按钮
        private void toolBtnQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 窗体快捷键管理
        //窗体快捷键管理
        private void frmWinner_KeyDown(object sender, KeyEventArgs e)
        {
            //导出获奖履历
            if (e.Control && e.KeyCode == System.Windows.Forms.Keys.H)
            {
                // Ctrl+H exports the WinLog history. The return stops the close-shortcut checks
                // from also firing.
                new LuckyDraw.Bll.WinLog().Export();
                return;
            }

            //清空获奖履历
            if (e.Control && e.Shift && e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                // Ctrl+Shift+Delete calls DeleteAll straight away, without the confirmation dialog
                // the toolbar actions show.
                new LuckyDraw.Bll.WinLog().DeleteAll();
                return;
            }

            //按设置的快捷键关闭窗体
            if (isRend)
            {
                // isRend decides which configured key closes the form: the AbstainPrize shortcut
                // when true, otherwise the WinnerList shortcut.
                if (e.KeyCode == MainConfigs.Config.ShortKey.AbstainPrize)
                {
                    this.Close();
                }
            }
            else if (e.KeyCode == MainConfigs.Config.ShortKey.WinnerList)
            {
                this.Close();
            }
        }
        #endregion

        //全选
        private void toolBtnSelectAll_Click(object sender, EventArgs e)
        {
            // Selecting everything lets the toolbar actions, which read SelectedRows, work on the
            // whole list.
            dgvWinner.SelectAll();
        }

        private void dgvWinnerList_RowsRefreshed(object sender, EventArgs e)
        {
        }
    }
}

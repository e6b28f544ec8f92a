/*
 * Shows the prizes in a grid and lets the user add, edit, delete and reorder them through the
 * Prize and Persons business classes. Each change that is reported as done ends in LoadData, which
 * rebinds the grid to a fresh table and rewrites the count line. A double click on a row calls the
 * modify handler, and the Delete key calls the delete handler, both with null arguments. Moves act
 * on the first selected ID, then reload and select that prize again by its ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// 奖项列表：添加、修改、删除奖项及调整抽奖顺序
    /// </summary>
    public partial class frmPrize : Form
    {
        public frmPrize()
        {
            InitializeComponent();
        }

        private void frmPrize_Load(object sender, EventArgs e)
        {
            // Set before the first bind, so only the designer's columns appear, each matched to a
            // table column through DataPropertyName.
            dgvPrize.AutoGenerateColumns = false;
            LoadData();
            dgvPrize.Focus();
        }

        /// <summary>
        /// 加载奖项列表
        /// </summary>
        private void LoadData()
        {
            try
            {
                Prize prize = new Prize();
                DataTable dt = prize.GetList();
                dgvPrize.DataSource = dt;
                // The prize count is the number of rows, while the prize total comes from a
                // separate query, e.g. 3 prizes of 1, 5 and 10 pieces would show 3 and 16 if
                // GetPrizeTotal sums them.
                lblCount.Text = string.Format("共{0}个奖项，奖品总数{1}", dt.Rows.Count, prize.GetPrizeTotal());
            }
            catch (Exception ex)
            {
                // On failure the grid keeps its previous data source.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Selects the row of the prize after a reload, so a moved prize stays selected.
        /// </summary>
        private void SelectPrize(int id)
        {
            foreach (DataGridViewRow row in dgvPrize.Rows)
            {
                DataRowView drv = row.DataBoundItem as DataRowView;
                // Expects every bound row to carry an ID column; if no row matches, the method
                // returns and leaves the selection as the reload left it.
                if (int.Parse(drv["ID"].ToString()) == id)
                {
                    dgvPrize.ClearSelection();
                    row.Selected = true;
                    // Moving the current cell too keeps keyboard navigation and the next
                    // GetSelectedRowID call on this row.
                    dgvPrize.CurrentCell = row.Cells[0];
                    return;
                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            frmPrizeModify frm = new frmPrizeModify();
            frm.ShowDialog(this);
            // Add mode can save several prizes and still close with Cancel, so IsChanged decides.
            if (frm.IsChanged)
            {
                LoadData();
            }
        }

        private void btnModify_Click(object sender, EventArgs e)
        {
            List<int> ids = DataGridViewHandler.GetSelectedRowID(dgvPrize);
            if (ids.Count == 0)
            {
                MessageBox.Show("请选择要修改的奖项!");
                return;
            }

            // One selected prize opens the prize editor; two or more open the batch editor.
            DialogResult dr;
            if (ids.Count == 1)
            {
                dr = new frmPrizeModify(ids[0]).ShowDialog(this);
            }
            else
            {
                dr = new frmPrizeBatchModify(ids).ShowDialog(this);
            }

            // Cancel or a closed dialog leaves the grid untouched.
            if (dr == DialogResult.OK)
            {
                LoadData();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            List<int> ids = DataGridViewHandler.GetSelectedRowID(dgvPrize);
            if (ids.Count == 0)
            {
                MessageBox.Show("请选择要删除的奖项!");
                return;
            }

            if (MessageBox.Show("真的要删除当前选择的奖项吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // The second warning appears only when some selected prize already has winners, since
            // deleting it also cancels those wins.
            if (new Persons().IsExistWinnerByPrizeIDs(ids))
            {
                if (MessageBox.Show("所选奖项已有中奖人员，\n删除后其中奖记录也将取消，\n真的要删除吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
            }

            Prize prize = new Prize();
            if (!prize.Delete(ids))
            {
                MessageBox.Show(prize.ErrorInfo);
            }
            // Runs even after a failed delete, so the grid shows what the store now holds.
            LoadData();
        }

        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            MoveSelected(true);
        }

        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            MoveSelected(false);
        }

        /// <summary>
        /// Swaps the draw order of the first selected prize with its neighbour.
        /// </summary>
        private void MoveSelected(bool isMoveUp)
        {
            List<int> ids = DataGridViewHandler.GetSelectedRowID(dgvPrize);
            if (ids.Count == 0)
            {
                MessageBox.Show("请选择要移动的奖项!");
                return;
            }
            // Only the first selected ID moves; any further selected prizes are ignored.
            new Prize().MoveDrawOrder(ids[0], isMoveUp);
            LoadData();
            // Called after LoadData because rebinding the grid drops the earlier selection.
            SelectPrize(ids[0]);
        }

        private void btnToTop_Click(object sender, EventArgs e)
        {
            List<int> ids = DataGridViewHandler.GetSelectedRowID(dgvPrize);
            if (ids.Count == 0)
            {
                MessageBox.Show("请选择要移动的奖项!");
                return;
            }
            new Prize().DrawOrderToTop(ids[0]);
            LoadData();
            SelectPrize(ids[0]);
        }

        private void btnWinWay_Click(object sender, EventArgs e)
        {
            new frmPrizeWinWay().ShowDialog(this);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvPrize_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double click on the header row has RowIndex -1 and opens nothing.
            if (e.RowIndex >= 0)
            {
                btnModify_Click(null, null);
            }
        }

        private void dgvPrize_KeyDown(object sender, KeyEventArgs e)
        {
            // The focus check limits Delete to the grid; the form previews keys as well, and its
            // own handler checks only the prize list key.
            if (dgvPrize.Focused && e.KeyCode == Keys.Delete)
            {
                btnDelete_Click(null, null);
            }
        }

        private void frmPrize_KeyDown(object sender, KeyEventArgs e)
        {
            // The key that opens the prize list from the main window also closes it.
            if (e.KeyCode == MainConfigs.Config.ShortKey.PrizeList)
            {
                this.Close();
            }
        }
    }
}

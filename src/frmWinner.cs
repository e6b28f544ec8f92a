/*
 * Shows the draw's winners in a grid and lets the user filter them by prize, prize name, round and
 * a free-text box, or list people who have not won. On load the prize box is filled. From there
 * the prize handler rebinds the names, the name handler rebinds the rounds, and the round handler
 * runs the query, so each choice feeds the next list. In results mode the last winning prize
 * preselects the prize, name and round boxes, and is then cleared so later choices default to the
 * first entry. After each query the received and abstain columns color the rows, and the action
 * groups and menu items are enabled only when rows exist.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LuckyDraw.Bll;

namespace LuckyDraw
{
    public partial class frmWinner : Form
    {
        /// <summary>
        /// Last winning prize, loaded only in results mode. BindPrize, BindBatch and BindRound use
        /// it to preselect their boxes, and the load handler clears it afterwards.
        /// </summary>
        private PrizeInfo _currentPrize;
        /// <summary>
        /// Results-mode flag, set only through the bool constructor. When it is false the form is
        /// the filter view, with the round label and box hidden.
        /// </summary>
        private bool isRend = false;
        public bool IsAbstainChange = false;

        private System.ComponentModel.IContainer components;
        private DataGridView dgvWinner;
        private Button button1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button button2;
        private CheckBox chkNoWinner;
        private ComboBox cboCurrentPrize;
        private Label label1;
        private Button button3;
        private Button button4;
        private ComboBox cboCurrentBatch;
        private Button button5;
        private TextBox txtCurrentBatch;
        private Label label2;
        private Button button6;
        private CheckBox chkPermitTwice;
        private GroupBox groupBox2;
        private Button button7;
        private Button button8;
        private GroupBox groupBox1;
        private GroupBox gbCurrentPrize;
        private ComboBox cboCurrentRound;
        private Label lblCurrentRound;
        private Dv.WinForm.SplitButton.SplitButton splitButton1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem2;
        private Dv.WinForm.SplitButton.SplitButton splitButton2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem5;
        private ToolStripMenuItem toolStripMenuItem6;
        private ToolStripMenuItem toolStripMenuItem7;
        private ToolStripMenuItem toolStripMenuItem8;
        private ToolStripMenuItem toolStripMenuItem9;
        private ToolStripMenuItem toolStripMenuItem10;
        private ToolStripMenuItem toolStripMenuItem11;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        /// <summary>
        /// MarkWinnerRows reads this column as the received flag. It is editable only in results
        /// mode.
        /// </summary>
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        /// <summary>
        /// MarkWinnerRows reads this column as the abstain flag. GetWinner makes it editable only
        /// when winners, not non-winners, are listed.
        /// </summary>
        private DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;

        public frmWinner()
        {
            InitializeComponent();
        }

        /// <summary>
        /// isRend opens the form as the results view (the abstain dialog of the main window).
        /// </summary>
        public frmWinner(bool isRend)
            : this()
        {
            this.isRend = isRend;
        }

        void frmWinner_Load(object sender, EventArgs e)
        {
            // GetWinner sets the grid back to editable on every query, so after the first query
            // the per-column ReadOnly settings decide which cells can change.
            dgvWinner.ReadOnly = true;
            dgvWinner.AutoGenerateColumns = false;
            if (isRend)
            {
                this.Text = "抽奖结果";
                chkNoWinner.Visible = false;
                chkPermitTwice.Visible = false;
                gbCurrentPrize.Visible = false;
                dataGridViewCheckBoxColumn1.ReadOnly = false;
                // Runs before BindPrize so that the prize, name and round boxes start on the last
                // winning prize.
                LoadCurrentPrize();
            }
            else
            {
                lblCurrentRound.Visible = false;
                cboCurrentRound.Visible = false;
            }
            BindPrize();
            // Cleared only after binding, so later prize or name changes fall back to the first
            // list entry instead of the last winning prize.
            _currentPrize = null;
            dgvWinner.Focus();
        }

        /// <summary>
        /// 获取当前奖项
        /// </summary>
        private void LoadCurrentPrize()
        {
            LuckyDraw.Bll.Prize prize = new LuckyDraw.Bll.Prize();
            _currentPrize = prize.GetLastWinPrize();
        }

        /// <summary>
        /// 读取中奖名单
        /// </summary>
        private void GetWinner()
        {
            try
            {
                dgvWinner.ReadOnly = false;

                LuckyDraw.Bll.Persons persons = new LuckyDraw.Bll.Persons();
                DataTable dt;
                if (this.chkNoWinner.Checked)
                {
                    // The no-winner list ignores every filter box.
                    dt = persons.GetNoWinners();
                }
                else
                {
                    dt = persons.GetWinners(this.cboCurrentPrize.Text, this.cboCurrentBatch.Text, this.cboCurrentRound.Text, this.txtCurrentBatch.Text.Trim(), this.chkPermitTwice.Checked);
                }

                // With an empty result the filter groups and the four menu items are disabled.
                bool hasRows = dt.Rows.Count > 0;
                gbCurrentPrize.Enabled = hasRows;
                groupBox2.Enabled = hasRows;
                groupBox1.Enabled = hasRows;
                toolStripMenuItem5.Enabled = hasRows;
                toolStripMenuItem8.Enabled = hasRows;
                toolStripMenuItem6.Enabled = hasRows;
                toolStripMenuItem9.Enabled = hasRows;

                dgvWinner.DataSource = dt;

                toolStripStatusLabel1.Text = String.Format("合计{0}条记录", dt.Rows.Count);

                // The no-winner view overrides the row-based enabling above: the actions stay off
                // and the abstain column stays read-only even when rows exist. With zero winners
                // neither branch runs, so splitButton1 and the abstain column keep their previous
                // state.
                if (this.chkNoWinner.Checked)
                {
                    splitButton1.Enabled = false;
                    toolStripMenuItem5.Enabled = false;
                    toolStripMenuItem8.Enabled = false;
                    toolStripMenuItem6.Enabled = false;
                    toolStripMenuItem9.Enabled = false;
                    groupBox2.Enabled = false;
                    groupBox1.Enabled = false;
                    dataGridViewCheckBoxColumn2.ReadOnly = true;
                }
                else if (dt.Rows.Count > 0)
                {
                    splitButton1.Enabled = true;
                    toolStripMenuItem5.Enabled = true;
                    toolStripMenuItem8.Enabled = true;
                    toolStripMenuItem6.Enabled = true;
                    toolStripMenuItem9.Enabled = true;
                    groupBox2.Enabled = true;
                    groupBox1.Enabled = true;
                    // Runs after DataSource is set so the rows to color already exist.
                    MarkWinnerRows();
                    dataGridViewCheckBoxColumn2.ReadOnly = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 按领取、放弃状态标记行颜色
        /// </summary>
        private void MarkWinnerRows()
        {
            int receivedIndex = this.dataGridViewCheckBoxColumn1.Index;
            int index = this.dataGridViewCheckBoxColumn2.Index;

            foreach (DataGridViewRow row in dgvWinner.Rows)
            {
                // EditedFormattedValue makes a tick that is not yet committed count; its
                // "True"/"False" text is parsed by Convert.ToBoolean. Received is checked first,
                // so a row with both boxes ticked turns green, and a row with neither keeps its
                // current color.
                if (Convert.ToBoolean(((row.Cells[receivedIndex]) as DataGridViewCheckBoxCell).EditedFormattedValue.ToString()))
                {
                    row.DefaultCellStyle.BackColor = Color.LightGreen;
                }
                else if (Convert.ToBoolean(((row.Cells[index]) as DataGridViewCheckBoxCell).EditedFormattedValue.ToString()))
                {
                    row.DefaultCellStyle.BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// 奖项列表
        /// </summary>
        private void BindPrize()
        {
            try
            {
                DataTable dt = new LuckyDraw.Bll.Prize().GetPrizeItems();
                // "全部" is always the first prize entry, so with no current prize index 0 selects
                // all prizes.
                this.cboCurrentPrize.Items.Add("全部");

                foreach (DataRow dr in dt.Rows)
                {
                    this.cboCurrentPrize.Items.Add(dr["PrizeItem"]);
                }

                // Setting Text selects the item whose text matches the last winning prize.
                if (_currentPrize != null)
                {
                    cboCurrentPrize.Text = _currentPrize.PrizeItem;
                }
                else if (this.cboCurrentPrize.Items.Count > 0)
                {
                    cboCurrentPrize.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 批次列表
        /// </summary>
        private void BindBatch()
        {
            // Names are looked up by whatever text the prize box shows, including 全部.
            DataTable dt = new LuckyDraw.Bll.Prize().GetPrizeNames(this.cboCurrentPrize.Text);
            // Cleared first because this runs on every prize change, and the list would otherwise
            // grow.
            this.cboCurrentBatch.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                this.cboCurrentBatch.Items.Add(dr["PrizeName"]);
            }
            // "全部" is offered only when there are two or more prize names; with a single name the
            // list holds just that name.
            if (dt.Rows.Count > 1)
            {
                this.cboCurrentBatch.Items.Insert(0, "全部");
            }

            if (_currentPrize != null)
            {
                // When a current prize is loaded, its prize name is written into the name box and
                // the default-to-first-item step is skipped.
                this.cboCurrentBatch.Text = _currentPrize.PrizeName;
                return;
            }
            // Without a current prize the first entry is selected: 全部 when there are several
            // names, otherwise the only name.
            if (this.cboCurrentBatch.Items.Count > 0)
            {
                this.cboCurrentBatch.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 轮次列表
        /// </summary>
        private void BindRound()
        {
            // Rounds depend on both the prize text and the name text. Only the first column of
            // each returned row is listed.
            DataTable dt = new LuckyDraw.Bll.Prize().GetBatchs(this.cboCurrentPrize.Text, this.cboCurrentBatch.Text);
            this.cboCurrentRound.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                this.cboCurrentRound.Items.Add(dr[0]);
            }
            // Same rule as names: "全部" appears only when more than one round exists.
            if (dt.Rows.Count > 1)
            {
                this.cboCurrentRound.Items.Insert(0, "全部");
            }

            if (_currentPrize != null)
            {
                // The round box is matched against the current prize's BatchIndex, so a round
                // value only selects if it appears in the list as text.
                this.cboCurrentRound.Text = _currentPrize.BatchIndex.ToString();
            }
            else if (this.cboCurrentRound.Items.Count > 0)
            {
                this.cboCurrentRound.SelectedIndex = 0;
            }

            // With no rounds the round selection never changes, so the round handler would not be
            // reached. Calling it directly still requeries for the new prize and name instead of
            // leaving the previous rows.
            if (this.cboCurrentRound.Items.Count == 0)
            {
                cboCurrentRound_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// First link of the prize, name, round and query chain.
        /// </summary>
        private void cboCurrentPrize_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindBatch();
        }

        /// <summary>
        /// 批次改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboBatch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebinding rounds ends by selecting or requerying, which refreshes the grid.
            BindRound();
        }

        private void cboCurrentRound_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetWinner();
        }

        private void dgvDataBindToList_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The box spans the row header width less 4 pixels, so the right-aligned number keeps
            // a small gap from the first cell.
            Rectangle numberBounds = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, dgvWinner.RowHeadersWidth - 4, e.RowBounds.Height);

            // Row indexes start at zero, so row 0 is labelled 1 and row 9 is labelled 10.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), dgvWinner.RowHeadersDefaultCellStyle.Font, numberBounds, dgvWinner.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }

        private void ExportWinner(object sender, EventArgs e)
        {
            try
            {
                // The grid itself is handed to the exporter.
                new Export().ToXlsOrCsv(dgvWinner);
            }
            catch (Exception ex)
            {
                // Any failure is reported as a result that is too large, with the exception
                // message appended.
                MessageBox.Show(String.Format("结果超大，导出失败，请删除部分数据后再试，具体错误信息:{0}", ex.Message));
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            GetWinner();
        }

        /// <summary>
        /// Every text change reruns the query, so typing filters the list as it goes.
        /// </summary>
        private void txtCurrentBatch_TextChanged(object sender, EventArgs e)
        {
            GetWinner();
        }

        /// <summary>
        /// The second export action: the win log (the same as Ctrl+H).
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            new WinLog().Export();
        }

        /// <summary>
        /// A right click selects the row under the mouse (keeping a multi-row selection that
        /// includes it) and opens the action menu there.
        /// </summary>
        private void dgvWinner_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Ignores left clicks, header clicks (row index -1) and an empty grid.
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || dgvWinner.Rows.Count == 0)
            {
                return;
            }
            if (!dgvWinner.Rows[e.RowIndex].Selected)
            {
                dgvWinner.ClearSelection();
                dgvWinner.Rows[e.RowIndex].Selected = true;
            }
            // MousePosition is in screen coordinates, which this Show overload takes.
            contextMenuStrip3.Show(MousePosition.X, MousePosition.Y);
        }

        /// <summary>
        /// These colors come from SystemColors, so they follow the Windows theme instead of being
        /// fixed values.
        /// </summary>
        private static Color GetCellBackColor()
        {
            return SystemColors.Window;
        }

        private static Color GetSelectionBackColor()
        {
            return SystemColors.Highlight;
        }

        private static Color GetGridLineColor()
        {
            return SystemColors.ControlDark;
        }

        private static Color GetHeaderSelectionForeColor()
        {
            return SystemColors.HighlightText;
        }

        private static Icon GetFormIcon()
        {
            return Properties.Resources.AppIcon();
        }
    }
}

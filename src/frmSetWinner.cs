/*
 * Shows the current winners and, only when a setting allows, a second tab of fixed-draw and
 * blacklist records. Users can correct winners through another dialog, revoke selected winners,
 * and add or delete records on the second tab. Load prepares both grids, fills them, and opens the
 * correction dialog by itself when there is nothing to show. Every change reloads the affected
 * grid, and both loaders finish in FillStatus, which refreshes the count and delete button for the
 * selected tab. The visibility of the winner grid's first column is shared state: it also decides
 * what ShowWinners passes to the query.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    public class frmSetWinner : Form
    {
        #region 构造函数
        public frmSetWinner()
        {
            InitializeComponent();
        }
        #endregion


        #region 窗体初始化事件
        private void frmSetWinner_Load(object sender, EventArgs e)
        {
            // The second tab stays only when the PageSize setting is exactly "20". Setting Parent
            // to null detaches the page, and later code tests tabPage2.Parent to learn whether
            // that tab is in use.
            if (Config.Get("PageSize")!="20")
            {
                tabPage2.Parent = null;
            }
            // Column 0 is bound to "sort". It is shown only when FixWinners.IsRandom() is false,
            // and ShowWinners reads this flag to pick its second query argument.
            dgvWinner.Columns[0].Visible = !FixWinners.IsRandom();
            dgvWinner.VirtualMode = true;
            dgvWinner.AutoGenerateColumns = false;
            dgvBlackers.VirtualMode = true;
            dgvBlackers.AutoGenerateColumns = false;
            ShowWinners();
            if (tabPage2.Parent != null)
            {
                ShowBlackers();
            }
            dgvWinner.Focus();
            // With no winners listed and the second tab detached, the correction dialog opens at
            // once. The null arguments are harmless because the handler does not read them.
            if (dgvWinner.Rows.Count == 0 && tabPage2.Parent == null)
            {
                btnSetWinner_Click(null, null);
            }
        }
        #endregion

        #region 显示中奖名单
        private void ShowWinners()
        {
            try
            {
                FixWinners fixW = new FixWinners();
                // The trimmed filter text passes through Common.RemoveSqlKey before the query. The
                // second argument is Constant.COL_ID2 while the sort column is visible, otherwise
                // an empty string.
                DataTable ds = fixW.GetItems(Common.RemoveSqlKey(txtCondition.Text.Trim()), dgvWinner.Columns[0].Visible ? Constant.COL_ID2 : "");
                // The query does not return this display column, so it is added here and filled
                // per row from prize name and grade. The grid column binds to it by
                // DataPropertyName.
                ds.Columns.Add(Constant.COL_PRIZE_GRADE);
                System.Collections.IEnumerator rowEnum = ds.Rows.GetEnumerator();
                while (rowEnum.MoveNext())
                {
                    DataRow dtrow = (DataRow)rowEnum.Current;
                    dtrow[Constant.COL_PRIZE_GRADE] = Prize.FormatPrizeName(dtrow[Constant.COL_PRIZE_NAME].ToString(), dtrow[Constant.COL_GRADE].ToString());
                }
                // Rebinding replaces the old rows, so FillStatus must follow for the count and
                // button state to match.
                dgvWinner.DataSource = ds;
                FillStatus();
            }
            catch (System.Exception ex)
            {
                // Any failure while loading is only reported, and the grid keeps whatever it
                // showed before.
                MessageBox.Show(ex.Message);
       
            }
        }

        private void ShowBlackers()
        {
            try
            {
                DataTable ds = new Blackers().GetItems();
                ds.Columns.Add(Constant.COL_PRIZE_GRADE);
                foreach (DataRow dtrow in ds.Rows)
                {
                    // A sort of "0" marks a blacklist row, which gets a fixed label instead of a
                    // formatted prize name.
                    if (dtrow["sort"].ToString() == "0")
                    {
                        dtrow[Constant.COL_PRIZE_GRADE] = "黑名单";
                    }
                    else
                    {
                        dtrow[Constant.COL_PRIZE_GRADE] = Prize.FormatPrizeName(dtrow[Constant.COL_PRIZE_NAME].ToString(), dtrow[Constant.COL_GRADE].ToString());
                    }
                }
                dgvBlackers.DataSource = ds;
                FillStatus();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Only the grid on the selected tab is reported: index 0 means winners, any other index
        /// the second grid. Example: tab 1 selected with 12 rows in dgvBlackers gives "共12条记录" and
        /// enables btnDelBlack, leaving btnCancelWinner as it was.
        /// </summary>
        private void FillStatus()
        {
            if(tabControl.SelectedIndex!=0)
            {
                btnDelBlack.Enabled = dgvBlackers.Rows.Count > 0;
                statusLabel.Text = string.Format("共{0}条记录", dgvBlackers.Rows.Count);
                return;

            }
          
            btnCancelWinner.Enabled = dgvWinner.Rows.Count > 0;
            statusLabel.Text = string.Format("共{0}条记录", dgvWinner.Rows.Count);
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillStatus();
        }

        #endregion

        #region 按条件筛选
        /// <summary>
        /// Each text change re-runs the whole query. The designer hides this box, so it does not
        /// react to typing unless something makes it visible.
        /// </summary>
        private void txtCondition_TextChanged(object sender, EventArgs e)
        {
            ShowWinners();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ShowWinners();
        }
        #endregion

        #region 设定中奖人
        private void btnSetWinner_Click(object sender, EventArgs e)
        {
            new frmSetWinnerModify().ShowDialog();
            ShowWinners();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Only an OK result recomputes the sort column's visibility. The grid is not reloaded
            // here, so the changed query argument takes effect on the next ShowWinners.
            if (new frmSetWinnerConfig().ShowDialog(this) == DialogResult.OK)
            {
                dgvWinner.Columns[0].Visible = !FixWinners.IsRandom();
            }
        }

        private void btnViewResult_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region 视图区"撤销中奖"按钮事件
        private void dgvWinner_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key on the focused winner grid goes through the same confirmation as the
            // button.
            if (dgvWinner.Focused && e.KeyCode == Keys.Delete)
            {
                btnCancelWinner_Click(null, null);
            }
        }

        private void btnCancelWinner_Click(object sender, EventArgs e)
        {
            int cnt = dgvWinner.SelectedRows.Count;
            // An empty selection gets a prompt and returns before the confirmation is shown.
            if (cnt.Equals(0))
            {
                MessageBox.Show("请查找或选择要撤消的中奖人！");
                return;
            }
 
               
            try
            {
              
                if (MessageBox.Show("你确实要撤销所选中奖人的中奖资格？撤消后无法恢复，请确认！", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    //撤销当前人中奖
                    FixWinners fWin = new FixWinners();
                    // All selected row IDs go to FixWinners.Delete in one call, and the grid is
                    // then reloaded.
                    List<int> deletId = DataGridViewHandler.GetSelectedRowID(dgvWinner);
                    fWin.Delete(deletId);
                    
                    ShowWinners();
                               
                    
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
          
        }
        #endregion

        #region 定点抽号名单
        private void btnAddBlack_Click(object sender, EventArgs e)
        {
            new frmSetBlackModify().ShowDialog();
            ShowBlackers();
        }

        private void btnDelBlack_Click(object sender, EventArgs e)
        {
            int cnt = dgvBlackers.SelectedRows.Count;
            if (cnt.Equals(0))
            {
                MessageBox.Show("请查找或选择要撤消的中奖人！");
                return;
            }

            try
            {
                if (MessageBox.Show("你确实要删除所选的定点抽号记录？删除后无法恢复，请确认！", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Blackers blackers = new Blackers();
                    List<int> deletId = DataGridViewHandler.GetSelectedRowID(dgvBlackers);
                    // A selection can mix two kinds of row. Only positive IDs are fixed-draw
                    // records deleted through Blackers.Delete; zero and negative IDs are skipped
                    // here.
                    deletId = deletId.FindAll(P => { return P > 0; });
                    if (deletId.Count > 0)
                    {
                        blackers.Delete(deletId);
                    }
                    // The rows skipped above are handled here. Rows whose sort is "0" supply
                    // person IDs, joined by IntPro.ToString and passed to Persons.CancelBlack in
                    // one call. Example: selected blacklist rows with IDs -7 and -9 give dels [7,
                    // 9].
                    List<int> dels = new List<int>();
                    if (dgvBlackers.SelectedRows.Count > 0)
                    {
                        foreach (DataGridViewRow dgr in dgvBlackers.SelectedRows)
                        {
                            DataRowView drv = dgr.DataBoundItem as DataRowView;
                            if (drv["sort"].ToString() != "0")
                            {
                                continue;
                            }
                            // A blacklist row's ID is its negated person ID, so the sign is turned
                            // back. The value must parse as an int; any other value throws, and the
                            // catch below reports it.
                            dels.Add(-int.Parse(drv["ID"].ToString()));
                        }
                    }
                    if (dels.Count > 0)
                    {
                        new Persons().CancelBlack(IntPro.ToString(dels));
                    }

                    // The reload runs after both deletions so the grid shows their combined
                    // effect.
                    ShowBlackers();
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }
        #endregion

       
        #region 释放资源
        /// <summary>
        /// When disposing, the components container is released before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }


            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvWinner = new System.Windows.Forms.DataGridView();
            this.winnerSortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.winnerPrizeGradeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_PersonUIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_PersonNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSetWinner = new System.Windows.Forms.Button();
            this.btnCancelWinner = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnViewResult = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.lblCondition = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnAddBlack = new System.Windows.Forms.Button();
            this.btnDelBlack = new System.Windows.Forms.Button();
            this.dgvBlackers = new System.Windows.Forms.DataGridView();
            this.sortDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tb_PrizeGradeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWinner)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlackers)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvWinner
            // 
            this.dgvWinner.AllowUserToAddRows = false;
            this.dgvWinner.AllowUserToDeleteRows = false;
            this.dgvWinner.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            this.dgvWinner.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWinner.BackgroundColor = System.Drawing.Color.White;
            this.dgvWinner.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvWinner.ColumnHeadersHeight = 24;
            this.dgvWinner.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvWinner.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.winnerSortDataGridViewTextBoxColumn,
            this.winnerPrizeGradeDataGridViewTextBoxColumn,
            this.tb_PersonUIDDataGridViewTextBoxColumn,
            this.tb_PersonNameDataGridViewTextBoxColumn});
            this.dgvWinner.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvWinner.Location = new System.Drawing.Point(3, 3);
            this.dgvWinner.Name = "dgvWinner";
            this.dgvWinner.ReadOnly = true;
            this.dgvWinner.RowHeadersVisible = false;
            this.dgvWinner.RowHeadersWidth = 40;
            dataGridViewCellStyle2.Format = "G";
            dataGridViewCellStyle2.NullValue = null;
            this.dgvWinner.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvWinner.RowTemplate.Height = 23;
            this.dgvWinner.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWinner.Size = new System.Drawing.Size(641, 388);
            this.dgvWinner.TabIndex = 1;
            this.dgvWinner.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvWinner_KeyUp);
            // 
            // winnerSortDataGridViewTextBoxColumn
            // 
            this.winnerSortDataGridViewTextBoxColumn.DataPropertyName = "sort";
            this.winnerSortDataGridViewTextBoxColumn.HeaderText = "sort";
            this.winnerSortDataGridViewTextBoxColumn.Name = "winnerSortDataGridViewTextBoxColumn";
            this.winnerSortDataGridViewTextBoxColumn.ReadOnly = true;
            this.winnerSortDataGridViewTextBoxColumn.Width = 35;
            // 
            // winnerPrizeGradeDataGridViewTextBoxColumn
            // 
            this.winnerPrizeGradeDataGridViewTextBoxColumn.DataPropertyName = Constant.COL_PRIZE_GRADE;
            this.winnerPrizeGradeDataGridViewTextBoxColumn.HeaderText = "奖项";
            this.winnerPrizeGradeDataGridViewTextBoxColumn.Name = "winnerPrizeGradeDataGridViewTextBoxColumn";
            this.winnerPrizeGradeDataGridViewTextBoxColumn.ReadOnly = true;
            this.winnerPrizeGradeDataGridViewTextBoxColumn.Width = 250;
            // 
            // tb_PersonUIDDataGridViewTextBoxColumn
            // 
            this.tb_PersonUIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.tb_PersonUIDDataGridViewTextBoxColumn.HeaderText = "工号";
            this.tb_PersonUIDDataGridViewTextBoxColumn.MaxInputLength = 50;
            this.tb_PersonUIDDataGridViewTextBoxColumn.Name = "tb_PersonUIDDataGridViewTextBoxColumn";
            this.tb_PersonUIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.tb_PersonUIDDataGridViewTextBoxColumn.Width = 180;
            // 
            // tb_PersonNameDataGridViewTextBoxColumn
            // 
            this.tb_PersonNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tb_PersonNameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.tb_PersonNameDataGridViewTextBoxColumn.HeaderText = "姓名";
            this.tb_PersonNameDataGridViewTextBoxColumn.Name = "tb_PersonNameDataGridViewTextBoxColumn";
            this.tb_PersonNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // btnSetWinner
            // 
            this.btnSetWinner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetWinner.Location = new System.Drawing.Point(2, 394);
            this.btnSetWinner.Name = "btnSetWinner";
            this.btnSetWinner.Size = new System.Drawing.Size(85, 28);
            this.btnSetWinner.TabIndex = 12;
            this.btnSetWinner.Text = "纠错";
            this.btnSetWinner.UseVisualStyleBackColor = true;
            this.btnSetWinner.Click += new System.EventHandler(this.btnSetWinner_Click);
            // 
            // btnCancelWinner
            // 
            this.btnCancelWinner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancelWinner.Location = new System.Drawing.Point(93, 394);
            this.btnCancelWinner.Name = "btnCancelWinner";
            this.btnCancelWinner.Size = new System.Drawing.Size(85, 28);
            this.btnCancelWinner.TabIndex = 13;
            this.btnCancelWinner.Text = "撤销中奖";
            this.btnCancelWinner.UseVisualStyleBackColor = true;
            this.btnCancelWinner.Click += new System.EventHandler(this.btnCancelWinner_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 459);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(667, 22);
            this.statusStrip1.TabIndex = 11;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(28, 17);
            this.statusLabel.Text = "状态";
            // 
            // btnViewResult
            // 
            this.btnViewResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewResult.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnViewResult.Location = new System.Drawing.Point(563, 421);
            this.btnViewResult.Name = "btnViewResult";
            this.btnViewResult.Size = new System.Drawing.Size(85, 28);
            this.btnViewResult.TabIndex = 13;
            this.btnViewResult.Text = "返回";
            this.btnViewResult.UseVisualStyleBackColor = true;
            this.btnViewResult.Click += new System.EventHandler(this.btnViewResult_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(464, 396);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(61, 23);
            this.btnRefresh.TabIndex = 17;
            this.btnRefresh.Text = "查询";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtCondition
            // 
            this.txtCondition.Location = new System.Drawing.Point(309, 397);
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(149, 21);
            this.txtCondition.TabIndex = 16;
            this.txtCondition.Visible = false;
            this.txtCondition.TextChanged += new System.EventHandler(this.txtCondition_TextChanged);
            // 
            // lblCondition
            // 
            this.lblCondition.AutoSize = true;
            this.lblCondition.Location = new System.Drawing.Point(261, 403);
            this.lblCondition.Name = "lblCondition";
            this.lblCondition.Size = new System.Drawing.Size(53, 12);
            this.lblCondition.TabIndex = 20;
            this.lblCondition.Text = "按条件查";
            this.lblCondition.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBox1.BackgroundImage = global::LuckyDraw.Properties.Resources.config;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox1.Location = new System.Drawing.Point(202, 397);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(46, 24);
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Location = new System.Drawing.Point(5, 6);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(655, 450);
            this.tabControl.TabIndex = 24;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.txtCondition);
            this.tabPage1.Controls.Add(this.btnRefresh);
            this.tabPage1.Controls.Add(this.btnSetWinner);
            this.tabPage1.Controls.Add(this.pictureBox1);
            this.tabPage1.Controls.Add(this.lblCondition);
            this.tabPage1.Controls.Add(this.btnCancelWinner);
            this.tabPage1.Controls.Add(this.dgvWinner);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(647, 424);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "本期获奖人员";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnAddBlack);
            this.tabPage2.Controls.Add(this.btnDelBlack);
            this.tabPage2.Controls.Add(this.dgvBlackers);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(647, 424);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "定点抽号名单";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnAddBlack
            // 
            this.btnAddBlack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddBlack.Location = new System.Drawing.Point(2, 394);
            this.btnAddBlack.Name = "btnAddBlack";
            this.btnAddBlack.Size = new System.Drawing.Size(85, 28);
            this.btnAddBlack.TabIndex = 15;
            this.btnAddBlack.Text = "添加";
            this.btnAddBlack.UseVisualStyleBackColor = true;
            this.btnAddBlack.Click += new System.EventHandler(this.btnAddBlack_Click);
            // 
            // btnDelBlack
            // 
            this.btnDelBlack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelBlack.Location = new System.Drawing.Point(93, 394);
            this.btnDelBlack.Name = "btnDelBlack";
            this.btnDelBlack.Size = new System.Drawing.Size(85, 28);
            this.btnDelBlack.TabIndex = 16;
            this.btnDelBlack.Text = "删除";
            this.btnDelBlack.UseVisualStyleBackColor = true;
            this.btnDelBlack.Click += new System.EventHandler(this.btnDelBlack_Click);
            // 
            // dgvBlackers
            // 
            this.dgvBlackers.AllowUserToAddRows = false;
            this.dgvBlackers.AllowUserToDeleteRows = false;
            this.dgvBlackers.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightCyan;
            this.dgvBlackers.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvBlackers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvBlackers.BackgroundColor = System.Drawing.Color.White;
            this.dgvBlackers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvBlackers.ColumnHeadersHeight = 24;
            this.dgvBlackers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBlackers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortDataGridViewTextBoxColumn,
            this.tb_PrizeGradeDataGridViewTextBoxColumn,
            this.uIDDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.iDDataGridViewTextBoxColumn});
            this.dgvBlackers.Location = new System.Drawing.Point(3, 3);
            this.dgvBlackers.Name = "dgvBlackers";
            this.dgvBlackers.ReadOnly = true;
            this.dgvBlackers.RowHeadersVisible = false;
            this.dgvBlackers.RowHeadersWidth = 40;
            dataGridViewCellStyle4.Format = "G";
            dataGridViewCellStyle4.NullValue = null;
            this.dgvBlackers.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvBlackers.RowTemplate.Height = 23;
            this.dgvBlackers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvBlackers.Size = new System.Drawing.Size(641, 388);
            this.dgvBlackers.TabIndex = 14;
            // 
            // sortDataGridViewTextBoxColumn
            // 
            this.sortDataGridViewTextBoxColumn.DataPropertyName = "sort";
            this.sortDataGridViewTextBoxColumn.HeaderText = "sort";
            this.sortDataGridViewTextBoxColumn.Name = "sortDataGridViewTextBoxColumn";
            this.sortDataGridViewTextBoxColumn.ReadOnly = true;
            this.sortDataGridViewTextBoxColumn.Visible = false;
            this.sortDataGridViewTextBoxColumn.Width = 35;
            // 
            // tb_PrizeGradeDataGridViewTextBoxColumn
            // 
            this.tb_PrizeGradeDataGridViewTextBoxColumn.DataPropertyName = Constant.COL_PRIZE_GRADE;
            this.tb_PrizeGradeDataGridViewTextBoxColumn.HeaderText = "奖项";
            this.tb_PrizeGradeDataGridViewTextBoxColumn.Name = "tb_PrizeGradeDataGridViewTextBoxColumn";
            this.tb_PrizeGradeDataGridViewTextBoxColumn.ReadOnly = true;
            this.tb_PrizeGradeDataGridViewTextBoxColumn.Width = 250;
            // 
            // uIDDataGridViewTextBoxColumn
            // 
            this.uIDDataGridViewTextBoxColumn.DataPropertyName = "UID";
            this.uIDDataGridViewTextBoxColumn.HeaderText = "工号";
            this.uIDDataGridViewTextBoxColumn.MaxInputLength = 50;
            this.uIDDataGridViewTextBoxColumn.Name = "uIDDataGridViewTextBoxColumn";
            this.uIDDataGridViewTextBoxColumn.ReadOnly = true;
            this.uIDDataGridViewTextBoxColumn.Width = 180;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "姓名";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // iDDataGridViewTextBoxColumn
            // 
            this.iDDataGridViewTextBoxColumn.DataPropertyName = "ID";
            this.iDDataGridViewTextBoxColumn.HeaderText = "ID";
            this.iDDataGridViewTextBoxColumn.Name = "ID";
            this.iDDataGridViewTextBoxColumn.ReadOnly = true;
            this.iDDataGridViewTextBoxColumn.Visible = false;
            // 
            // frmSetWinner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnViewResult;
            this.ClientSize = new System.Drawing.Size(667, 481);
            this.Controls.Add(this.btnViewResult);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip1);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSetWinner";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设定/纠错";
            this.Load += new System.EventHandler(this.frmSetWinner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvWinner)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvBlackers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


     
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvWinner;
        private System.Windows.Forms.Button btnSetWinner;
        private System.Windows.Forms.Button btnCancelWinner;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Button btnViewResult;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtCondition;
        private System.Windows.Forms.Label lblCondition;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnAddBlack;
        private System.Windows.Forms.Button btnDelBlack;
        private System.Windows.Forms.DataGridView dgvBlackers;
        private System.Windows.Forms.DataGridViewTextBoxColumn winnerSortDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn winnerPrizeGradeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tb_PersonUIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tb_PersonNameDataGridViewTextBoxColumn;
        /// <summary>
        /// This column is hidden but still bound. The handlers read sort and ID from the bound
        /// DataRowView rather than from these cells.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn sortDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tb_PrizeGradeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn uIDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        /// <summary>
        /// The hidden ID column carries the signed ID; its Name is "ID" rather than the field name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn iDDataGridViewTextBoxColumn;
    }
}

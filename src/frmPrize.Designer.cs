namespace LuckyDraw
{
    partial class frmPrize
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dgvPrize;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDrawOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrizeItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrizeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrizeCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPerCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBatches;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroupName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPictureFile;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnToTop;
        private System.Windows.Forms.Button btnWinWay;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblCount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dgvPrize = new System.Windows.Forms.DataGridView();
            this.colDrawOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrizeItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrizeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrizeCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPerCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBatches = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroupName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPictureFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnToTop = new System.Windows.Forms.Button();
            this.btnWinWay = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblCount = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrize)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPrize
            // 
            this.dgvPrize.AllowUserToAddRows = false;
            this.dgvPrize.AllowUserToDeleteRows = false;
            this.dgvPrize.AllowUserToResizeRows = false;
            this.dgvPrize.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;
            this.dgvPrize.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPrize.BackgroundColor = System.Drawing.Color.White;
            this.dgvPrize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvPrize.ColumnHeadersHeight = 24;
            this.dgvPrize.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPrize.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDrawOrder,
            this.colPrizeItem,
            this.colPrizeName,
            this.colPrizeCount,
            this.colPerCount,
            this.colBatches,
            this.colGroupName,
            this.colPictureFile});
            this.dgvPrize.Location = new System.Drawing.Point(12, 12);
            this.dgvPrize.Name = "dgvPrize";
            this.dgvPrize.ReadOnly = true;
            this.dgvPrize.RowHeadersVisible = false;
            this.dgvPrize.RowTemplate.Height = 23;
            this.dgvPrize.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrize.Size = new System.Drawing.Size(590, 400);
            this.dgvPrize.TabIndex = 0;
            this.dgvPrize.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPrize_CellDoubleClick);
            this.dgvPrize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvPrize_KeyDown);
            // 
            // colDrawOrder
            // 
            this.colDrawOrder.DataPropertyName = "DrawOrder";
            this.colDrawOrder.HeaderText = "序号";
            this.colDrawOrder.Name = "colDrawOrder";
            this.colDrawOrder.ReadOnly = true;
            this.colDrawOrder.Width = 40;
            // 
            // colPrizeItem
            // 
            this.colPrizeItem.DataPropertyName = "PrizeItem";
            this.colPrizeItem.HeaderText = "奖项";
            this.colPrizeItem.Name = "colPrizeItem";
            this.colPrizeItem.ReadOnly = true;
            this.colPrizeItem.Width = 90;
            // 
            // colPrizeName
            // 
            this.colPrizeName.DataPropertyName = "PrizeName";
            this.colPrizeName.HeaderText = "奖品名称";
            this.colPrizeName.Name = "colPrizeName";
            this.colPrizeName.ReadOnly = true;
            this.colPrizeName.Width = 120;
            // 
            // colPrizeCount
            // 
            this.colPrizeCount.DataPropertyName = "PrizeCount";
            this.colPrizeCount.HeaderText = "总数";
            this.colPrizeCount.Name = "colPrizeCount";
            this.colPrizeCount.ReadOnly = true;
            this.colPrizeCount.Width = 50;
            // 
            // colPerCount
            // 
            this.colPerCount.DataPropertyName = "PerCount";
            this.colPerCount.HeaderText = "每批人数";
            this.colPerCount.Name = "colPerCount";
            this.colPerCount.ReadOnly = true;
            this.colPerCount.Width = 60;
            // 
            // colBatches
            // 
            this.colBatches.DataPropertyName = "Batches";
            this.colBatches.HeaderText = "批数";
            this.colBatches.Name = "colBatches";
            this.colBatches.ReadOnly = true;
            this.colBatches.Width = 40;
            // 
            // colGroupName
            // 
            this.colGroupName.DataPropertyName = "GroupName";
            this.colGroupName.HeaderText = "抽奖分组";
            this.colGroupName.Name = "colGroupName";
            this.colGroupName.ReadOnly = true;
            this.colGroupName.Width = 90;
            // 
            // colPictureFile
            // 
            this.colPictureFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colPictureFile.DataPropertyName = "PictureFile";
            this.colPictureFile.HeaderText = "奖品图片";
            this.colPictureFile.Name = "colPictureFile";
            this.colPictureFile.ReadOnly = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(615, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 28);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnModify.Location = new System.Drawing.Point(615, 46);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(90, 28);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "修改";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(615, 80);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 28);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUp.Location = new System.Drawing.Point(615, 130);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(90, 28);
            this.btnMoveUp.TabIndex = 4;
            this.btnMoveUp.Text = "上移";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDown.Location = new System.Drawing.Point(615, 164);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(90, 28);
            this.btnMoveDown.TabIndex = 5;
            this.btnMoveDown.Text = "下移";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnToTop
            // 
            this.btnToTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnToTop.Location = new System.Drawing.Point(615, 198);
            this.btnToTop.Name = "btnToTop";
            this.btnToTop.Size = new System.Drawing.Size(90, 28);
            this.btnToTop.TabIndex = 6;
            this.btnToTop.Text = "置顶";
            this.btnToTop.UseVisualStyleBackColor = true;
            this.btnToTop.Click += new System.EventHandler(this.btnToTop_Click);
            // 
            // btnWinWay
            // 
            this.btnWinWay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWinWay.Location = new System.Drawing.Point(615, 248);
            this.btnWinWay.Name = "btnWinWay";
            this.btnWinWay.Size = new System.Drawing.Size(90, 28);
            this.btnWinWay.TabIndex = 7;
            this.btnWinWay.Text = "中奖方式";
            this.btnWinWay.UseVisualStyleBackColor = true;
            this.btnWinWay.Click += new System.EventHandler(this.btnWinWay_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(615, 384);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 28);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 424);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(720, 22);
            this.statusStrip1.TabIndex = 9;
            // 
            // lblCount
            // 
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(28, 17);
            this.lblCount.Text = "就绪";
            // 
            // frmPrize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(720, 446);
            this.Controls.Add(this.dgvPrize);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnToTop);
            this.Controls.Add(this.btnWinWay);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.statusStrip1);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmPrize";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "奖项设置";
            this.Load += new System.EventHandler(this.frmPrize_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPrize_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrize)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

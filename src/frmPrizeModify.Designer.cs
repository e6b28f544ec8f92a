namespace LuckyDraw
{
    partial class frmPrizeModify
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPrize;
        private System.Windows.Forms.Label lblPrizeName;
        private System.Windows.Forms.TextBox txtPrizeName;
        private System.Windows.Forms.Label lblPrizeCount;
        private System.Windows.Forms.Label lblPerWinnerCount;
        private System.Windows.Forms.PictureBox picPrize;
        private System.Windows.Forms.Button btnImportPrizePhoto;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Label lblStar1;
        private System.Windows.Forms.Label lblStar2;
        private System.Windows.Forms.TextBox txtDrawedCount;
        private System.Windows.Forms.Label labelDrawedCount;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.NumericUpDown numParts;
        private System.Windows.Forms.NumericUpDown numPrizeCount;
        private System.Windows.Forms.ComboBox txtPrize;
        private System.Windows.Forms.ComboBox cboFilterGroupName;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.Label lblPicture;
        private System.Windows.Forms.ComboBox cboPictureFileName;
        private System.Windows.Forms.ContextMenuStrip cmsPicture;
        private System.Windows.Forms.ToolStripMenuItem tsmiDeletePicture;
        private System.Windows.Forms.ToolStripMenuItem tsmiRenamePicture;
        private System.Windows.Forms.NumericUpDown numPerWinnerCount;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Label lblPerGroupWinCount;
        private LuckyDraw.CustomCtrl.ComCheckBoxList chkListBox;
        private System.Windows.Forms.Button btnPerWinnerCountSet;
        private System.Windows.Forms.TextBox txtPerGroupWinCount;
        private System.Windows.Forms.TextBox txtPerGroupWinCountWay;
        private System.Windows.Forms.Label lblJump;
        private System.Windows.Forms.NumericUpDown numJump;
        private System.Windows.Forms.Label lblJumpHint;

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
            this.components = new System.ComponentModel.Container();
            this.lblPrize = new System.Windows.Forms.Label();
            this.lblPrizeName = new System.Windows.Forms.Label();
            this.txtPrizeName = new System.Windows.Forms.TextBox();
            this.lblPrizeCount = new System.Windows.Forms.Label();
            this.lblPerWinnerCount = new System.Windows.Forms.Label();
            this.picPrize = new System.Windows.Forms.PictureBox();
            this.btnImportPrizePhoto = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.lblStar1 = new System.Windows.Forms.Label();
            this.lblStar2 = new System.Windows.Forms.Label();
            this.txtDrawedCount = new System.Windows.Forms.TextBox();
            this.labelDrawedCount = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.numParts = new System.Windows.Forms.NumericUpDown();
            this.numPrizeCount = new System.Windows.Forms.NumericUpDown();
            this.txtPrize = new System.Windows.Forms.ComboBox();
            this.cboFilterGroupName = new System.Windows.Forms.ComboBox();
            this.lblGroup = new System.Windows.Forms.Label();
            this.lblPicture = new System.Windows.Forms.Label();
            this.cboPictureFileName = new System.Windows.Forms.ComboBox();
            this.cmsPicture = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiDeletePicture = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRenamePicture = new System.Windows.Forms.ToolStripMenuItem();
            this.numPerWinnerCount = new System.Windows.Forms.NumericUpDown();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblPerGroupWinCount = new System.Windows.Forms.Label();
            this.btnPerWinnerCountSet = new System.Windows.Forms.Button();
            this.txtPerGroupWinCount = new System.Windows.Forms.TextBox();
            this.txtPerGroupWinCountWay = new System.Windows.Forms.TextBox();
            this.chkListBox = new LuckyDraw.CustomCtrl.ComCheckBoxList();
            this.lblJump = new System.Windows.Forms.Label();
            this.numJump = new System.Windows.Forms.NumericUpDown();
            this.lblJumpHint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picPrize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numParts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrizeCount)).BeginInit();
            this.cmsPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPerWinnerCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numJump)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrize
            // 
            this.lblPrize.AutoSize = true;
            this.lblPrize.Location = new System.Drawing.Point(46, 37);
            this.lblPrize.Name = "lblPrize";
            this.lblPrize.Size = new System.Drawing.Size(65, 12);
            this.lblPrize.TabIndex = 0;
            this.lblPrize.Text = "奖    项：";
            // 
            // lblPrizeName
            // 
            this.lblPrizeName.AutoSize = true;
            this.lblPrizeName.Location = new System.Drawing.Point(46, 73);
            this.lblPrizeName.Name = "lblPrizeName";
            this.lblPrizeName.Size = new System.Drawing.Size(65, 12);
            this.lblPrizeName.TabIndex = 0;
            this.lblPrizeName.Text = "奖品名称：";
            // 
            // txtPrizeName
            // 
            this.txtPrizeName.Location = new System.Drawing.Point(108, 68);
            this.txtPrizeName.MaxLength = 50;
            this.txtPrizeName.Name = "txtPrizeName";
            this.txtPrizeName.Size = new System.Drawing.Size(137, 21);
            this.txtPrizeName.TabIndex = 2;
            // 
            // lblPrizeCount
            // 
            this.lblPrizeCount.AutoSize = true;
            this.lblPrizeCount.Location = new System.Drawing.Point(70, 145);
            this.lblPrizeCount.Name = "lblPrizeCount";
            this.lblPrizeCount.Size = new System.Drawing.Size(41, 12);
            this.lblPrizeCount.TabIndex = 0;
            this.lblPrizeCount.Text = "总数：";
            // 
            // lblPerWinnerCount
            // 
            this.lblPerWinnerCount.AutoSize = true;
            this.lblPerWinnerCount.Location = new System.Drawing.Point(48, 181);
            this.lblPerWinnerCount.Name = "lblPerWinnerCount";
            this.lblPerWinnerCount.Size = new System.Drawing.Size(131, 12);
            this.lblPerWinnerCount.TabIndex = 0;
            this.lblPerWinnerCount.Text = "每批人数：";
            // 
            // picPrize
            // 
            this.picPrize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPrize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picPrize.Location = new System.Drawing.Point(280, 32);
            this.picPrize.Name = "picPrize";
            this.picPrize.Size = new System.Drawing.Size(175, 210);
            this.picPrize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPrize.TabIndex = 2;
            this.picPrize.TabStop = false;
            this.picPrize.Click += new System.EventHandler(this.btnImportPrizePhoto_Click);
            // 
            // btnImportPrizePhoto
            // 
            this.btnImportPrizePhoto.Location = new System.Drawing.Point(279, 252);
            this.btnImportPrizePhoto.Name = "btnImportPrizePhoto";
            this.btnImportPrizePhoto.Size = new System.Drawing.Size(88, 23);
            this.btnImportPrizePhoto.TabIndex = 5;
            this.btnImportPrizePhoto.Text = "导入奖品图片";
            this.btnImportPrizePhoto.UseVisualStyleBackColor = true;
            this.btnImportPrizePhoto.Click += new System.EventHandler(this.btnImportPrizePhoto_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(245, 296);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 28);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(150, 296);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(85, 28);
            this.btnModify.TabIndex = 6;
            this.btnModify.Text = "添加";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // lblStar1
            // 
            this.lblStar1.AutoSize = true;
            this.lblStar1.ForeColor = System.Drawing.Color.Red;
            this.lblStar1.Location = new System.Drawing.Point(164, 149);
            this.lblStar1.Name = "lblStar1";
            this.lblStar1.Size = new System.Drawing.Size(11, 12);
            this.lblStar1.TabIndex = 0;
            this.lblStar1.Text = "*";
            // 
            // lblStar2
            // 
            this.lblStar2.AutoSize = true;
            this.lblStar2.ForeColor = System.Drawing.Color.Red;
            this.lblStar2.Location = new System.Drawing.Point(177, 182);
            this.lblStar2.Name = "lblStar2";
            this.lblStar2.Size = new System.Drawing.Size(11, 12);
            this.lblStar2.TabIndex = 0;
            this.lblStar2.Text = "*";
            // 
            // txtDrawedCount
            // 
            this.txtDrawedCount.Location = new System.Drawing.Point(229, 146);
            this.txtDrawedCount.MaxLength = 4;
            this.txtDrawedCount.Name = "txtDrawedCount";
            this.txtDrawedCount.ReadOnly = true;
            this.txtDrawedCount.Size = new System.Drawing.Size(42, 21);
            this.txtDrawedCount.TabIndex = 3;
            this.txtDrawedCount.Text = "0";
            this.txtDrawedCount.Visible = false;
            // 
            // labelDrawedCount
            // 
            this.labelDrawedCount.AutoSize = true;
            this.labelDrawedCount.Location = new System.Drawing.Point(182, 148);
            this.labelDrawedCount.Name = "labelDrawedCount";
            this.labelDrawedCount.Size = new System.Drawing.Size(53, 12);
            this.labelDrawedCount.TabIndex = 0;
            this.labelDrawedCount.Text = "已抽：";
            this.labelDrawedCount.Visible = false;
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.lblLine.Location = new System.Drawing.Point(40, 279);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(425, 1);
            this.lblLine.TabIndex = 9;
            this.lblLine.Text = "lblLine";
            // 
            // numParts
            // 
            this.numParts.Location = new System.Drawing.Point(469, 306);
            this.numParts.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numParts.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numParts.Name = "numParts";
            this.numParts.Size = new System.Drawing.Size(53, 21);
            this.numParts.TabIndex = 4;
            this.numParts.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numParts.Visible = false;
            this.numParts.Leave += new System.EventHandler(this.numPrizeCount_Leave);
            // 
            // numPrizeCount
            // 
            this.numPrizeCount.Location = new System.Drawing.Point(108, 143);
            this.numPrizeCount.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numPrizeCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrizeCount.Name = "numPrizeCount";
            this.numPrizeCount.Size = new System.Drawing.Size(53, 21);
            this.numPrizeCount.TabIndex = 3;
            this.numPrizeCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrizeCount.ValueChanged += new System.EventHandler(this.numPrizeCount_ValueChanged);
            this.numPrizeCount.Leave += new System.EventHandler(this.numPrizeCount_Leave);
            // 
            // txtPrize
            // 
            this.txtPrize.FormattingEnabled = true;
            this.txtPrize.Items.AddRange(new object[] {
            "",
            "特等奖",
            "一等奖",
            "二等奖",
            "三等奖",
            "四等奖",
            "五等奖",
            "其他奖"});
            this.txtPrize.Location = new System.Drawing.Point(108, 33);
            this.txtPrize.Name = "txtPrize";
            this.txtPrize.Size = new System.Drawing.Size(137, 20);
            this.txtPrize.TabIndex = 1;
            // 
            // cboFilterGroupName
            // 
            this.cboFilterGroupName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFilterGroupName.FormattingEnabled = true;
            this.cboFilterGroupName.Location = new System.Drawing.Point(108, 104);
            this.cboFilterGroupName.Name = "cboFilterGroupName";
            this.cboFilterGroupName.Size = new System.Drawing.Size(137, 20);
            this.cboFilterGroupName.TabIndex = 13;
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(46, 109);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(65, 12);
            this.lblGroup.TabIndex = 0;
            this.lblGroup.Text = "抽奖分组：";
            // 
            // lblPicture
            // 
            this.lblPicture.AutoSize = true;
            this.lblPicture.BackColor = System.Drawing.Color.Transparent;
            this.lblPicture.Location = new System.Drawing.Point(46, 226);
            this.lblPicture.Name = "lblPicture";
            this.lblPicture.Size = new System.Drawing.Size(65, 12);
            this.lblPicture.TabIndex = 0;
            this.lblPicture.Text = "奖品图片：";
            // 
            // cboPictureFileName
            // 
            this.cboPictureFileName.ContextMenuStrip = this.cmsPicture;
            this.cboPictureFileName.FormattingEnabled = true;
            this.cboPictureFileName.Location = new System.Drawing.Point(108, 222);
            this.cboPictureFileName.Name = "cboPictureFileName";
            this.cboPictureFileName.Size = new System.Drawing.Size(143, 20);
            this.cboPictureFileName.TabIndex = 13;
            this.cboPictureFileName.SelectedIndexChanged += new System.EventHandler(this.cboPictureFileName_SelectedIndexChanged);
            // 
            // cmsPicture
            // 
            this.cmsPicture.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeletePicture,
            this.tsmiRenamePicture});
            this.cmsPicture.Name = "cmsPicture";
            this.cmsPicture.Size = new System.Drawing.Size(161, 48);
            // 
            // tsmiDeletePicture
            // 
            this.tsmiDeletePicture.Name = "tsmiDeletePicture";
            this.tsmiDeletePicture.Size = new System.Drawing.Size(160, 22);
            this.tsmiDeletePicture.Text = "删除图片";
            this.tsmiDeletePicture.Click += new System.EventHandler(this.tsmiDeletePicture_Click);
            // 
            // tsmiRenamePicture
            // 
            this.tsmiRenamePicture.Name = "tsmiRenamePicture";
            this.tsmiRenamePicture.Size = new System.Drawing.Size(160, 22);
            this.tsmiRenamePicture.Text = "重命名图片";
            this.tsmiRenamePicture.Click += new System.EventHandler(this.btnPrizeRename_Click);
            // 
            // numPerWinnerCount
            // 
            this.numPerWinnerCount.Location = new System.Drawing.Point(108, 178);
            this.numPerWinnerCount.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numPerWinnerCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPerWinnerCount.Name = "numPerWinnerCount";
            this.numPerWinnerCount.Size = new System.Drawing.Size(53, 21);
            this.numPerWinnerCount.TabIndex = 4;
            this.numPerWinnerCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPerWinnerCount.ValueChanged += new System.EventHandler(this.numPerWinnerCount_ValueChanged);
            this.numPerWinnerCount.Leave += new System.EventHandler(this.numPerWinnerCount_Leave);
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblMessage.Location = new System.Drawing.Point(105, 202);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(65, 12);
            this.lblMessage.TabIndex = 14;
            this.lblMessage.Text = "提示信息";
            // 
            // lblPerGroupWinCount
            // 
            this.lblPerGroupWinCount.AutoSize = true;
            this.lblPerGroupWinCount.Location = new System.Drawing.Point(373, 257);
            this.lblPerGroupWinCount.Name = "lblPerGroupWinCount";
            this.lblPerGroupWinCount.Size = new System.Drawing.Size(65, 12);
            this.lblPerGroupWinCount.TabIndex = 0;
            this.lblPerGroupWinCount.Text = "每组中奖数";
            this.lblPerGroupWinCount.Visible = false;
            // 
            // btnPerWinnerCountSet
            // 
            this.btnPerWinnerCountSet.Image = global::LuckyDraw.Properties.Resources.Setting;
            this.btnPerWinnerCountSet.Location = new System.Drawing.Point(252, 105);
            this.btnPerWinnerCountSet.Name = "btnPerWinnerCountSet";
            this.btnPerWinnerCountSet.Size = new System.Drawing.Size(22, 20);
            this.btnPerWinnerCountSet.TabIndex = 17;
            this.btnPerWinnerCountSet.UseVisualStyleBackColor = true;
            this.btnPerWinnerCountSet.Visible = false;
            this.btnPerWinnerCountSet.Click += new System.EventHandler(this.btnPerWinnerCountSet_Click);
            // 
            // txtPerGroupWinCount
            // 
            this.txtPerGroupWinCount.Location = new System.Drawing.Point(408, 283);
            this.txtPerGroupWinCount.MaxLength = 50;
            this.txtPerGroupWinCount.Name = "txtPerGroupWinCount";
            this.txtPerGroupWinCount.ReadOnly = true;
            this.txtPerGroupWinCount.Size = new System.Drawing.Size(30, 21);
            this.txtPerGroupWinCount.TabIndex = 2;
            this.txtPerGroupWinCount.Visible = false;
            // 
            // txtPerGroupWinCountWay
            // 
            this.txtPerGroupWinCountWay.Location = new System.Drawing.Point(408, 305);
            this.txtPerGroupWinCountWay.MaxLength = 50;
            this.txtPerGroupWinCountWay.Name = "txtPerGroupWinCountWay";
            this.txtPerGroupWinCountWay.ReadOnly = true;
            this.txtPerGroupWinCountWay.Size = new System.Drawing.Size(30, 21);
            this.txtPerGroupWinCountWay.TabIndex = 2;
            this.txtPerGroupWinCountWay.Visible = false;
            // 
            // chkListBox
            // 
            this.chkListBox.DataSource = null;
            this.chkListBox.Location = new System.Drawing.Point(108, 104);
            this.chkListBox.Name = "chkListBox";
            this.chkListBox.Size = new System.Drawing.Size(143, 23);
            this.chkListBox.TabIndex = 16;
            this.chkListBox.TextValue = "";
            // 
            // lblJump
            // 
            this.lblJump.AutoSize = true;
            this.lblJump.BackColor = System.Drawing.Color.Transparent;
            this.lblJump.Location = new System.Drawing.Point(46, 257);
            this.lblJump.Name = "lblJump";
            this.lblJump.Size = new System.Drawing.Size(65, 12);
            this.lblJump.TabIndex = 0;
            this.lblJump.Text = "跳列数：";
            // 
            // numJump
            // 
            this.numJump.Location = new System.Drawing.Point(108, 252);
            this.numJump.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numJump.Name = "numJump";
            this.numJump.Size = new System.Drawing.Size(53, 21);
            this.numJump.TabIndex = 3;
            this.numJump.ValueChanged += new System.EventHandler(this.numPrizeCount_ValueChanged);
            this.numJump.Leave += new System.EventHandler(this.numPrizeCount_Leave);
            // 
            // lblJumpHint
            // 
            this.lblJumpHint.AutoSize = true;
            this.lblJumpHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblJumpHint.Location = new System.Drawing.Point(160, 256);
            this.lblJumpHint.Name = "lblJumpHint";
            this.lblJumpHint.Size = new System.Drawing.Size(119, 12);
            this.lblJumpHint.TabIndex = 18;
            this.lblJumpHint.Text = "（跳列显示设置）";
            // 
            // frmPrizeModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(487, 335);
            this.Controls.Add(this.lblJumpHint);
            this.Controls.Add(this.btnPerWinnerCountSet);
            this.Controls.Add(this.chkListBox);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picPrize);
            this.Controls.Add(this.cboPictureFileName);
            this.Controls.Add(this.btnImportPrizePhoto);
            this.Controls.Add(this.cboFilterGroupName);
            this.Controls.Add(this.txtPrize);
            this.Controls.Add(this.numJump);
            this.Controls.Add(this.numPrizeCount);
            this.Controls.Add(this.lblLine);
            this.Controls.Add(this.numPerWinnerCount);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.numParts);
            this.Controls.Add(this.txtPerGroupWinCountWay);
            this.Controls.Add(this.txtPerGroupWinCount);
            this.Controls.Add(this.txtPrizeName);
            this.Controls.Add(this.txtDrawedCount);
            this.Controls.Add(this.lblStar2);
            this.Controls.Add(this.lblStar1);
            this.Controls.Add(this.lblJump);
            this.Controls.Add(this.lblPicture);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.lblPrizeName);
            this.Controls.Add(this.lblPerWinnerCount);
            this.Controls.Add(this.lblPrizeCount);
            this.Controls.Add(this.lblPrize);
            this.Controls.Add(this.lblPerGroupWinCount);
            this.Controls.Add(this.labelDrawedCount);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrizeModify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "奖项设置";
            this.Load += new System.EventHandler(this.frmPrizeModify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPrize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numParts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrizeCount)).EndInit();
            this.cmsPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numPerWinnerCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numJump)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace LuckyDraw
{
    partial class frmWinnerPlayerSet
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.Label lblIntervalPix;
        private System.Windows.Forms.NumericUpDown numIntervalPix;
        private System.Windows.Forms.Label lblShowWay;
        private System.Windows.Forms.ComboBox cboShowWay;
        private System.Windows.Forms.Label lblTitleType;
        private System.Windows.Forms.ComboBox cboTitleType;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.NumericUpDown numWidthPercent;
        private System.Windows.Forms.NumericUpDown numHeightPercent;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.NumericUpDown numColumns;
        private System.Windows.Forms.Label lblBorderWidth;
        private System.Windows.Forms.NumericUpDown numBorderWidth;
        private System.Windows.Forms.Label lblRowPadding;
        private System.Windows.Forms.NumericUpDown numRowPadding;
        private System.Windows.Forms.CheckBox chkAutoPlay;
        private System.Windows.Forms.CheckBox chkPrizeOrderAsc;
        private System.Windows.Forms.Button btnTitleFont;
        private System.Windows.Forms.Button btnTextFont;
        private System.Windows.Forms.Button btnTitleColor;
        private System.Windows.Forms.Button btnTitleBackColor;
        private System.Windows.Forms.Button btnTextColor;
        private System.Windows.Forms.Button btnCellBackColor;
        private System.Windows.Forms.Button btnBorderColor;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.ColorDialog colorDialog1;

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
            this.lblInterval = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.lblIntervalPix = new System.Windows.Forms.Label();
            this.numIntervalPix = new System.Windows.Forms.NumericUpDown();
            this.lblShowWay = new System.Windows.Forms.Label();
            this.cboShowWay = new System.Windows.Forms.ComboBox();
            this.lblTitleType = new System.Windows.Forms.Label();
            this.cboTitleType = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.numWidthPercent = new System.Windows.Forms.NumericUpDown();
            this.numHeightPercent = new System.Windows.Forms.NumericUpDown();
            this.lblColumns = new System.Windows.Forms.Label();
            this.numColumns = new System.Windows.Forms.NumericUpDown();
            this.lblBorderWidth = new System.Windows.Forms.Label();
            this.numBorderWidth = new System.Windows.Forms.NumericUpDown();
            this.lblRowPadding = new System.Windows.Forms.Label();
            this.numRowPadding = new System.Windows.Forms.NumericUpDown();
            this.chkAutoPlay = new System.Windows.Forms.CheckBox();
            this.chkPrizeOrderAsc = new System.Windows.Forms.CheckBox();
            this.btnTitleFont = new System.Windows.Forms.Button();
            this.btnTextFont = new System.Windows.Forms.Button();
            this.btnTitleColor = new System.Windows.Forms.Button();
            this.btnTitleBackColor = new System.Windows.Forms.Button();
            this.btnTextColor = new System.Windows.Forms.Button();
            this.btnCellBackColor = new System.Windows.Forms.Button();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalPix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidthPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeightPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowPadding)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(20, 22);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(101, 12);
            this.lblInterval.TabIndex = 0;
            this.lblInterval.Text = "滚动间隔(毫秒)：";
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(130, 18);
            this.numInterval.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.numInterval.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(70, 21);
            this.numInterval.TabIndex = 0;
            // 
            // lblIntervalPix
            // 
            this.lblIntervalPix.AutoSize = true;
            this.lblIntervalPix.Location = new System.Drawing.Point(20, 52);
            this.lblIntervalPix.Name = "lblIntervalPix";
            this.lblIntervalPix.Size = new System.Drawing.Size(65, 12);
            this.lblIntervalPix.TabIndex = 0;
            this.lblIntervalPix.Text = "滚动像素：";
            // 
            // numIntervalPix
            // 
            this.numIntervalPix.Location = new System.Drawing.Point(130, 48);
            this.numIntervalPix.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numIntervalPix.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numIntervalPix.Name = "numIntervalPix";
            this.numIntervalPix.Size = new System.Drawing.Size(70, 21);
            this.numIntervalPix.TabIndex = 1;
            // 
            // lblShowWay
            // 
            this.lblShowWay.AutoSize = true;
            this.lblShowWay.Location = new System.Drawing.Point(20, 82);
            this.lblShowWay.Name = "lblShowWay";
            this.lblShowWay.Size = new System.Drawing.Size(65, 12);
            this.lblShowWay.TabIndex = 0;
            this.lblShowWay.Text = "显示范围：";
            // 
            // cboShowWay
            // 
            this.cboShowWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShowWay.FormattingEnabled = true;
            this.cboShowWay.Items.AddRange(new object[] {
            "全部中奖人员",
            "最后一轮的中奖人员",
            "最后一个奖项的中奖人员"});
            this.cboShowWay.Location = new System.Drawing.Point(130, 78);
            this.cboShowWay.Name = "cboShowWay";
            this.cboShowWay.Size = new System.Drawing.Size(150, 20);
            this.cboShowWay.TabIndex = 2;
            // 
            // lblTitleType
            // 
            this.lblTitleType.AutoSize = true;
            this.lblTitleType.Location = new System.Drawing.Point(20, 112);
            this.lblTitleType.Name = "lblTitleType";
            this.lblTitleType.Size = new System.Drawing.Size(65, 12);
            this.lblTitleType.TabIndex = 0;
            this.lblTitleType.Text = "奖项标题：";
            // 
            // cboTitleType
            // 
            this.cboTitleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTitleType.FormattingEnabled = true;
            this.cboTitleType.Items.AddRange(new object[] {
            "不显示标题",
            "奖项、奖品及人数",
            "奖项及奖品",
            "奖项及人数",
            "奖项",
            "人数"});
            this.cboTitleType.Location = new System.Drawing.Point(130, 108);
            this.cboTitleType.Name = "cboTitleType";
            this.cboTitleType.Size = new System.Drawing.Size(150, 20);
            this.cboTitleType.TabIndex = 3;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(20, 142);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(89, 12);
            this.lblSize.TabIndex = 0;
            this.lblSize.Text = "宽度/高度(%)：";
            // 
            // numWidthPercent
            // 
            this.numWidthPercent.Location = new System.Drawing.Point(130, 138);
            this.numWidthPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numWidthPercent.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numWidthPercent.Name = "numWidthPercent";
            this.numWidthPercent.Size = new System.Drawing.Size(55, 21);
            this.numWidthPercent.TabIndex = 4;
            // 
            // numHeightPercent
            // 
            this.numHeightPercent.Location = new System.Drawing.Point(195, 138);
            this.numHeightPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numHeightPercent.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numHeightPercent.Name = "numHeightPercent";
            this.numHeightPercent.Size = new System.Drawing.Size(55, 21);
            this.numHeightPercent.TabIndex = 5;
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Location = new System.Drawing.Point(20, 172);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(95, 12);
            this.lblColumns.TabIndex = 0;
            this.lblColumns.Text = "列数(0为自动)：";
            // 
            // numColumns
            // 
            this.numColumns.Location = new System.Drawing.Point(130, 168);
            this.numColumns.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.numColumns.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numColumns.Name = "numColumns";
            this.numColumns.Size = new System.Drawing.Size(55, 21);
            this.numColumns.TabIndex = 6;
            // 
            // lblBorderWidth
            // 
            this.lblBorderWidth.AutoSize = true;
            this.lblBorderWidth.Location = new System.Drawing.Point(20, 202);
            this.lblBorderWidth.Name = "lblBorderWidth";
            this.lblBorderWidth.Size = new System.Drawing.Size(65, 12);
            this.lblBorderWidth.TabIndex = 0;
            this.lblBorderWidth.Text = "边框宽度：";
            // 
            // numBorderWidth
            // 
            this.numBorderWidth.Location = new System.Drawing.Point(130, 198);
            this.numBorderWidth.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numBorderWidth.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numBorderWidth.Name = "numBorderWidth";
            this.numBorderWidth.Size = new System.Drawing.Size(55, 21);
            this.numBorderWidth.TabIndex = 7;
            // 
            // lblRowPadding
            // 
            this.lblRowPadding.AutoSize = true;
            this.lblRowPadding.Location = new System.Drawing.Point(20, 232);
            this.lblRowPadding.Name = "lblRowPadding";
            this.lblRowPadding.Size = new System.Drawing.Size(53, 12);
            this.lblRowPadding.TabIndex = 0;
            this.lblRowPadding.Text = "行间距：";
            // 
            // numRowPadding
            // 
            this.numRowPadding.Location = new System.Drawing.Point(130, 228);
            this.numRowPadding.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numRowPadding.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numRowPadding.Name = "numRowPadding";
            this.numRowPadding.Size = new System.Drawing.Size(55, 21);
            this.numRowPadding.TabIndex = 8;
            // 
            // chkAutoPlay
            // 
            this.chkAutoPlay.AutoSize = true;
            this.chkAutoPlay.Location = new System.Drawing.Point(20, 262);
            this.chkAutoPlay.Name = "chkAutoPlay";
            this.chkAutoPlay.Size = new System.Drawing.Size(72, 16);
            this.chkAutoPlay.TabIndex = 9;
            this.chkAutoPlay.Text = "自动播放";
            this.chkAutoPlay.UseVisualStyleBackColor = true;
            // 
            // chkPrizeOrderAsc
            // 
            this.chkPrizeOrderAsc.AutoSize = true;
            this.chkPrizeOrderAsc.Location = new System.Drawing.Point(130, 262);
            this.chkPrizeOrderAsc.Name = "chkPrizeOrderAsc";
            this.chkPrizeOrderAsc.Size = new System.Drawing.Size(132, 16);
            this.chkPrizeOrderAsc.TabIndex = 10;
            this.chkPrizeOrderAsc.Text = "按抽奖顺序排列奖项";
            this.chkPrizeOrderAsc.UseVisualStyleBackColor = true;
            // 
            // btnTitleFont
            // 
            this.btnTitleFont.Location = new System.Drawing.Point(300, 18);
            this.btnTitleFont.Name = "btnTitleFont";
            this.btnTitleFont.Size = new System.Drawing.Size(100, 25);
            this.btnTitleFont.TabIndex = 11;
            this.btnTitleFont.Text = "标题字体...";
            this.btnTitleFont.UseVisualStyleBackColor = true;
            this.btnTitleFont.Click += new System.EventHandler(this.btnTitleFont_Click);
            // 
            // btnTextFont
            // 
            this.btnTextFont.Location = new System.Drawing.Point(300, 48);
            this.btnTextFont.Name = "btnTextFont";
            this.btnTextFont.Size = new System.Drawing.Size(100, 25);
            this.btnTextFont.TabIndex = 12;
            this.btnTextFont.Text = "文字字体...";
            this.btnTextFont.UseVisualStyleBackColor = true;
            this.btnTextFont.Click += new System.EventHandler(this.btnTextFont_Click);
            // 
            // btnTitleColor
            // 
            this.btnTitleColor.Location = new System.Drawing.Point(300, 88);
            this.btnTitleColor.Name = "btnTitleColor";
            this.btnTitleColor.Size = new System.Drawing.Size(100, 25);
            this.btnTitleColor.TabIndex = 13;
            this.btnTitleColor.Text = "标题颜色...";
            this.btnTitleColor.UseVisualStyleBackColor = true;
            this.btnTitleColor.Click += new System.EventHandler(this.btnTitleColor_Click);
            // 
            // btnTitleBackColor
            // 
            this.btnTitleBackColor.Location = new System.Drawing.Point(300, 118);
            this.btnTitleBackColor.Name = "btnTitleBackColor";
            this.btnTitleBackColor.Size = new System.Drawing.Size(100, 25);
            this.btnTitleBackColor.TabIndex = 14;
            this.btnTitleBackColor.Text = "标题背景色...";
            this.btnTitleBackColor.UseVisualStyleBackColor = true;
            this.btnTitleBackColor.Click += new System.EventHandler(this.btnTitleBackColor_Click);
            // 
            // btnTextColor
            // 
            this.btnTextColor.Location = new System.Drawing.Point(300, 148);
            this.btnTextColor.Name = "btnTextColor";
            this.btnTextColor.Size = new System.Drawing.Size(100, 25);
            this.btnTextColor.TabIndex = 15;
            this.btnTextColor.Text = "文字颜色...";
            this.btnTextColor.UseVisualStyleBackColor = true;
            this.btnTextColor.Click += new System.EventHandler(this.btnTextColor_Click);
            // 
            // btnCellBackColor
            // 
            this.btnCellBackColor.Location = new System.Drawing.Point(300, 178);
            this.btnCellBackColor.Name = "btnCellBackColor";
            this.btnCellBackColor.Size = new System.Drawing.Size(100, 25);
            this.btnCellBackColor.TabIndex = 16;
            this.btnCellBackColor.Text = "单元格背景色...";
            this.btnCellBackColor.UseVisualStyleBackColor = true;
            this.btnCellBackColor.Click += new System.EventHandler(this.btnCellBackColor_Click);
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.Location = new System.Drawing.Point(300, 208);
            this.btnBorderColor.Name = "btnBorderColor";
            this.btnBorderColor.Size = new System.Drawing.Size(100, 25);
            this.btnBorderColor.TabIndex = 17;
            this.btnBorderColor.Text = "边框颜色...";
            this.btnBorderColor.UseVisualStyleBackColor = true;
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(244, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 18;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(325, 300);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmWinnerPlayerSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 340);
            this.Controls.Add(this.lblInterval);
            this.Controls.Add(this.numInterval);
            this.Controls.Add(this.lblIntervalPix);
            this.Controls.Add(this.numIntervalPix);
            this.Controls.Add(this.lblShowWay);
            this.Controls.Add(this.cboShowWay);
            this.Controls.Add(this.lblTitleType);
            this.Controls.Add(this.cboTitleType);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.numWidthPercent);
            this.Controls.Add(this.numHeightPercent);
            this.Controls.Add(this.lblColumns);
            this.Controls.Add(this.numColumns);
            this.Controls.Add(this.lblBorderWidth);
            this.Controls.Add(this.numBorderWidth);
            this.Controls.Add(this.lblRowPadding);
            this.Controls.Add(this.numRowPadding);
            this.Controls.Add(this.chkAutoPlay);
            this.Controls.Add(this.chkPrizeOrderAsc);
            this.Controls.Add(this.btnTitleFont);
            this.Controls.Add(this.btnTextFont);
            this.Controls.Add(this.btnTitleColor);
            this.Controls.Add(this.btnTitleBackColor);
            this.Controls.Add(this.btnTextColor);
            this.Controls.Add(this.btnCellBackColor);
            this.Controls.Add(this.btnBorderColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWinnerPlayerSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中奖名单播放设置";
            this.Load += new System.EventHandler(this.frmWinnerPlayerSet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numIntervalPix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidthPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeightPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColumns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowPadding)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

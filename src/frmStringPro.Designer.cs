namespace LuckyDraw
{
    partial class frmStringPro
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.TextBox txtNames;
        private System.Windows.Forms.Label lblWay;
        private System.Windows.Forms.ComboBox cboWay;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.NumericUpDown nudLength;
        private System.Windows.Forms.Button btnAlign;
        private System.Windows.Forms.Button btnClose;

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
            this.lblTip = new System.Windows.Forms.Label();
            this.txtNames = new System.Windows.Forms.TextBox();
            this.lblWay = new System.Windows.Forms.Label();
            this.cboWay = new System.Windows.Forms.ComboBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.nudLength = new System.Windows.Forms.NumericUpDown();
            this.btnAlign = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(12, 12);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(221, 12);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "每行一个名字，对齐后可复制到名单中：";
            // 
            // txtNames
            // 
            this.txtNames.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNames.Location = new System.Drawing.Point(12, 32);
            this.txtNames.Multiline = true;
            this.txtNames.Name = "txtNames";
            this.txtNames.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNames.Size = new System.Drawing.Size(300, 260);
            this.txtNames.TabIndex = 1;
            this.txtNames.WordWrap = false;
            // 
            // lblWay
            // 
            this.lblWay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWay.AutoSize = true;
            this.lblWay.Location = new System.Drawing.Point(12, 306);
            this.lblWay.Name = "lblWay";
            this.lblWay.Size = new System.Drawing.Size(41, 12);
            this.lblWay.TabIndex = 2;
            this.lblWay.Text = "对齐：";
            // 
            // cboWay
            // 
            this.cboWay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboWay.Items.AddRange(new object[] {
            "左对齐",
            "两端对齐",
            "右对齐"});
            this.cboWay.Location = new System.Drawing.Point(56, 302);
            this.cboWay.Name = "cboWay";
            this.cboWay.Size = new System.Drawing.Size(80, 20);
            this.cboWay.TabIndex = 3;
            // 
            // lblLength
            // 
            this.lblLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(148, 306);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(41, 12);
            this.lblLength.TabIndex = 4;
            this.lblLength.Text = "字数：";
            // 
            // nudLength
            // 
            this.nudLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudLength.Location = new System.Drawing.Point(192, 302);
            this.nudLength.Maximum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nudLength.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLength.Name = "nudLength";
            this.nudLength.Size = new System.Drawing.Size(50, 21);
            this.nudLength.TabIndex = 5;
            this.nudLength.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // btnAlign
            // 
            this.btnAlign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlign.Location = new System.Drawing.Point(156, 334);
            this.btnAlign.Name = "btnAlign";
            this.btnAlign.Size = new System.Drawing.Size(75, 26);
            this.btnAlign.TabIndex = 6;
            this.btnAlign.Text = "对齐";
            this.btnAlign.UseVisualStyleBackColor = true;
            this.btnAlign.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(237, 334);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmStringPro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(324, 372);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.txtNames);
            this.Controls.Add(this.lblWay);
            this.Controls.Add(this.cboWay);
            this.Controls.Add(this.lblLength);
            this.Controls.Add(this.nudLength);
            this.Controls.Add(this.btnAlign);
            this.Controls.Add(this.btnClose);
            this.MinimizeBox = false;
            this.Name = "frmStringPro";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文字对齐";
            ((System.ComponentModel.ISupportInitialize)(this.nudLength)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace LuckyDraw {
    partial class frmPrizeBatchModify {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lblGroup = new System.Windows.Forms.Label();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.lblHelp1 = new System.Windows.Forms.Label();
            this.lblAlertMsg = new System.Windows.Forms.Label();
            this.ckbOrganization = new System.Windows.Forms.CheckBox();
            this.cboOrganization = new System.Windows.Forms.ComboBox();
            this.ckbGroup = new System.Windows.Forms.CheckBox();
            this.cboGroup = new System.Windows.Forms.ComboBox();
            this.ckbCount = new System.Windows.Forms.CheckBox();
            this.lblOrganization = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(171, 151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnConfirm.Location = new System.Drawing.Point(90, 151);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 26);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "确定(&Y)";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblGroup
            // 
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(29, 115);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new System.Drawing.Size(65, 12);
            this.lblGroup.TabIndex = 4;
            this.lblGroup.Text = "抽奖分组：";
            // 
            // txtCount
            // 
            this.txtCount.Enabled = false;
            this.txtCount.Location = new System.Drawing.Point(90, 72);
            this.txtCount.MaxLength = 50;
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new System.Drawing.Size(190, 21);
            this.txtCount.TabIndex = 1;
            // 
            // lblHelp1
            // 
            this.lblHelp1.AutoSize = true;
            this.lblHelp1.Location = new System.Drawing.Point(29, 78);
            this.lblHelp1.Name = "lblHelp1";
            this.lblHelp1.Size = new System.Drawing.Size(65, 12);
            this.lblHelp1.TabIndex = 5;
            this.lblHelp1.Text = "奖品名称：";
            // 
            // lblAlertMsg
            // 
            this.lblAlertMsg.AutoSize = true;
            this.lblAlertMsg.ForeColor = System.Drawing.Color.Red;
            this.lblAlertMsg.Location = new System.Drawing.Point(88, 188);
            this.lblAlertMsg.Name = "lblAlertMsg";
            this.lblAlertMsg.Size = new System.Drawing.Size(41, 12);
            this.lblAlertMsg.TabIndex = 7;
            this.lblAlertMsg.Text = "lblAlertMsg";
            // 
            // ckbOrganization
            // 
            this.ckbOrganization.AutoSize = true;
            this.ckbOrganization.Location = new System.Drawing.Point(282, 41);
            this.ckbOrganization.Name = "ckbOrganization";
            this.ckbOrganization.Size = new System.Drawing.Size(72, 16);
            this.ckbOrganization.TabIndex = 8;
            this.ckbOrganization.Text = "是否修改";
            this.ckbOrganization.UseVisualStyleBackColor = true;
            this.ckbOrganization.CheckedChanged += new System.EventHandler(this.ckbOrganization_CheckedChanged);
            // 
            // cboOrganization
            // 
            this.cboOrganization.Enabled = false;
            this.cboOrganization.FormattingEnabled = true;
            this.cboOrganization.Items.AddRange(new object[] {
            "",
            "研发部",
            "商务部",
            "管理部",
            "销售部",
            "服务部",
            "",
            ""});
            this.cboOrganization.Location = new System.Drawing.Point(90, 37);
            this.cboOrganization.Name = "cboOrganization";
            this.cboOrganization.Size = new System.Drawing.Size(190, 20);
            this.cboOrganization.TabIndex = 0;
            // 
            // ckbGroup
            // 
            this.ckbGroup.AutoSize = true;
            this.ckbGroup.Checked = true;
            this.ckbGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbGroup.Location = new System.Drawing.Point(282, 113);
            this.ckbGroup.Name = "ckbGroup";
            this.ckbGroup.Size = new System.Drawing.Size(72, 16);
            this.ckbGroup.TabIndex = 8;
            this.ckbGroup.Text = "是否修改";
            this.ckbGroup.UseVisualStyleBackColor = false;
            this.ckbGroup.CheckedChanged += new System.EventHandler(this.ckbGroup_CheckedChanged);
            // 
            // cboGroup
            // 
            this.cboGroup.FormattingEnabled = true;
            this.cboGroup.Location = new System.Drawing.Point(90, 111);
            this.cboGroup.MaxLength = 20;
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new System.Drawing.Size(190, 20);
            this.cboGroup.TabIndex = 2;
            // 
            // ckbCount
            // 
            this.ckbCount.AutoSize = true;
            this.ckbCount.Location = new System.Drawing.Point(282, 75);
            this.ckbCount.Name = "ckbCount";
            this.ckbCount.Size = new System.Drawing.Size(72, 16);
            this.ckbCount.TabIndex = 8;
            this.ckbCount.Text = "是否修改";
            this.ckbCount.UseVisualStyleBackColor = true;
            this.ckbCount.CheckedChanged += new System.EventHandler(this.ckbCount_CheckedChanged);
            // 
            // lblOrganization
            // 
            this.lblOrganization.AutoSize = true;
            this.lblOrganization.Location = new System.Drawing.Point(29, 42);
            this.lblOrganization.Name = "lblOrganization";
            this.lblOrganization.Size = new System.Drawing.Size(65, 12);
            this.lblOrganization.TabIndex = 6;
            this.lblOrganization.Text = "奖项：";
            // 
            // frmPrizeBatchModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(378, 215);
            this.Controls.Add(this.lblAlertMsg);
            this.Controls.Add(this.cboOrganization);
            this.Controls.Add(this.txtCount);
            this.Controls.Add(this.cboGroup);
            this.Controls.Add(this.lblHelp1);
            this.Controls.Add(this.lblOrganization);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.lblGroup);
            this.Controls.Add(this.ckbGroup);
            this.Controls.Add(this.ckbCount);
            this.Controls.Add(this.ckbOrganization);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrizeBatchModify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "批量修改";
            this.Load += new System.EventHandler(this.frmPrizeBatchModify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Label lblGroup;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Label lblHelp1;
        private System.Windows.Forms.Label lblAlertMsg;
        private System.Windows.Forms.CheckBox ckbOrganization;
        private System.Windows.Forms.ComboBox cboOrganization;
        private System.Windows.Forms.CheckBox ckbGroup;
        private System.Windows.Forms.ComboBox cboGroup;
        private System.Windows.Forms.CheckBox ckbCount;
        private System.Windows.Forms.Label lblOrganization;
    }
}

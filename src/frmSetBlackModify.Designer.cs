namespace LuckyDraw
{
    partial class frmSetBlackModify
    {
        private System.ComponentModel.IContainer components = null;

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
            this.btnAddNew = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrizeGroup = new System.Windows.Forms.ComboBox();
            this.listBoxBlackers = new System.Windows.Forms.CheckedListBox();
            this.lbMsg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbWorkNo = new System.Windows.Forms.TextBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lbTip = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnAddNew
            // 
            this.btnAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNew.Location = new System.Drawing.Point(337, 386);
            this.btnAddNew.Name = "btnAddNew";
            this.btnAddNew.Size = new System.Drawing.Size(89, 28);
            this.btnAddNew.TabIndex = 2;
            this.btnAddNew.Text = "確定";
            this.btnAddNew.UseVisualStyleBackColor = true;
            this.btnAddNew.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(438, 386);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 13;
            this.label1.Text = "選擇獎項：";
            // 
            // cbPrizeGroup
            // 
            this.cbPrizeGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrizeGroup.FormattingEnabled = true;
            this.cbPrizeGroup.Location = new System.Drawing.Point(129, 13);
            this.cbPrizeGroup.Name = "cbPrizeGroup";
            this.cbPrizeGroup.Size = new System.Drawing.Size(279, 20);
            this.cbPrizeGroup.TabIndex = 0;
            this.cbPrizeGroup.SelectedIndexChanged += new System.EventHandler(this.cbPrizeGroup_SelectedIndexChanged);
            // 
            // listBoxBlackers
            // 
            this.listBoxBlackers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxBlackers.CheckOnClick = true;
            this.listBoxBlackers.FormattingEnabled = true;
            this.listBoxBlackers.Location = new System.Drawing.Point(19, 68);
            this.listBoxBlackers.MultiColumn = true;
            this.listBoxBlackers.Name = "listBoxBlackers";
            this.listBoxBlackers.Size = new System.Drawing.Size(504, 308);
            this.listBoxBlackers.TabIndex = 1;
            // 
            // lbMsg
            // 
            this.lbMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMsg.AutoSize = true;
            this.lbMsg.BackColor = System.Drawing.Color.Transparent;
            this.lbMsg.ForeColor = System.Drawing.Color.Red;
            this.lbMsg.Location = new System.Drawing.Point(24, 394);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(53, 12);
            this.lbMsg.TabIndex = 13;
            this.lbMsg.Text = "提示訊息";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "工號或身份證號：";
            // 
            // tbWorkNo
            // 
            this.tbWorkNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbWorkNo.Enabled = false;
            this.tbWorkNo.ForeColor = System.Drawing.Color.Gray;
            this.tbWorkNo.Location = new System.Drawing.Point(260, 48);
            this.tbWorkNo.Name = "tbWorkNo";
            this.tbWorkNo.Size = new System.Drawing.Size(225, 21);
            this.tbWorkNo.TabIndex = 3;
            this.tbWorkNo.Tag = "";
            this.tbWorkNo.Text = PleaseInput;
            this.tbWorkNo.TextChanged += new System.EventHandler(this.tbWorkNo_TextChanged);
            this.tbWorkNo.Enter += new System.EventHandler(this.tbWorkNo_Enter);
            this.tbWorkNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tbWorkNo_KeyUp);
            this.tbWorkNo.Leave += new System.EventHandler(this.tbWorkNo_Leave);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRefresh.Enabled = false;
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.ForeColor = System.Drawing.Color.DimGray;
            this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefresh.Location = new System.Drawing.Point(484, 48);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(39, 21);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "查詢";
            this.btnRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.BackColor = System.Drawing.Color.Transparent;
            this.lbTip.ForeColor = System.Drawing.Color.OrangeRed;
            this.lbTip.Location = new System.Drawing.Point(258, 379);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(53, 12);
            this.lbTip.TabIndex = 15;
            this.lbTip.Text = "提示訊息";
            // 
            // frmSetBlackModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(542, 425);
            this.Controls.Add(this.lbTip);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.tbWorkNo);
            this.Controls.Add(this.listBoxBlackers);
            this.Controls.Add(this.cbPrizeGroup);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAddNew);
            this.Controls.Add(this.btnCancel);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmSetBlackModify";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定黑名單";
            this.Load += new System.EventHandler(this.frmSetBlackPersonModify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnAddNew;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbPrizeGroup;
        private System.Windows.Forms.CheckedListBox listBoxBlackers;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbWorkNo;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lbTip;
    }
}

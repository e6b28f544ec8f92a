namespace LuckyDraw
{
    partial class frmSetWinnerModify
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPrize;
        private System.Windows.Forms.ComboBox cboPrize;
        private System.Windows.Forms.Label lblPersonNo;
        private System.Windows.Forms.TextBox txtPersonNo;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Button btnAdd;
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
            this.lblPrize = new System.Windows.Forms.Label();
            this.cboPrize = new System.Windows.Forms.ComboBox();
            this.lblPersonNo = new System.Windows.Forms.Label();
            this.txtPersonNo = new System.Windows.Forms.TextBox();
            this.lblHint = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrize
            // 
            this.lblPrize.AutoSize = true;
            this.lblPrize.Location = new System.Drawing.Point(20, 20);
            this.lblPrize.Name = "lblPrize";
            this.lblPrize.Size = new System.Drawing.Size(41, 12);
            this.lblPrize.TabIndex = 0;
            this.lblPrize.Text = "奖项：";
            // 
            // cboPrize
            // 
            this.cboPrize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrize.FormattingEnabled = true;
            this.cboPrize.Location = new System.Drawing.Point(90, 16);
            this.cboPrize.Name = "cboPrize";
            this.cboPrize.Size = new System.Drawing.Size(250, 20);
            this.cboPrize.TabIndex = 0;
            // 
            // lblPersonNo
            // 
            this.lblPersonNo.AutoSize = true;
            this.lblPersonNo.Location = new System.Drawing.Point(20, 52);
            this.lblPersonNo.Name = "lblPersonNo";
            this.lblPersonNo.Size = new System.Drawing.Size(41, 12);
            this.lblPersonNo.TabIndex = 0;
            this.lblPersonNo.Text = "工号：";
            // 
            // txtPersonNo
            // 
            this.txtPersonNo.Location = new System.Drawing.Point(90, 50);
            this.txtPersonNo.Multiline = true;
            this.txtPersonNo.Name = "txtPersonNo";
            this.txtPersonNo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPersonNo.Size = new System.Drawing.Size(250, 150);
            this.txtPersonNo.TabIndex = 1;
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(20, 210);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(323, 12);
            this.lblHint.TabIndex = 0;
            this.lblHint.Text = "多个工号用逗号或换行分隔；已设定的人员改为新选的奖项";
            this.lblHint.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(20, 240);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 12);
            this.lblMsg.TabIndex = 0;
            this.lblMsg.Text = "";
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(184, 260);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 26);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "确定";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(265, 260);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSetWinnerModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(365, 300);
            this.Controls.Add(this.lblPrize);
            this.Controls.Add(this.cboPrize);
            this.Controls.Add(this.lblPersonNo);
            this.Controls.Add(this.txtPersonNo);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSetWinnerModify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设定中奖人";
            this.Load += new System.EventHandler(this.frmSetWinnerModify_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace LuckyDraw
{
    partial class frmWinnerCancel
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPrize;
        private System.Windows.Forms.ComboBox cboPrize;
        private System.Windows.Forms.Label lblRound;
        private System.Windows.Forms.ComboBox cboRound;
        private System.Windows.Forms.Button btnCancelRound;
        private System.Windows.Forms.Button btnCancelPrize;
        private System.Windows.Forms.Button btnCancelAll;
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
            this.lblRound = new System.Windows.Forms.Label();
            this.cboRound = new System.Windows.Forms.ComboBox();
            this.btnCancelRound = new System.Windows.Forms.Button();
            this.btnCancelPrize = new System.Windows.Forms.Button();
            this.btnCancelAll = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrize
            // 
            this.lblPrize.AutoSize = true;
            this.lblPrize.Location = new System.Drawing.Point(20, 22);
            this.lblPrize.Name = "lblPrize";
            this.lblPrize.Size = new System.Drawing.Size(41, 12);
            this.lblPrize.TabIndex = 0;
            this.lblPrize.Text = "奖项：";
            // 
            // cboPrize
            // 
            this.cboPrize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPrize.FormattingEnabled = true;
            this.cboPrize.Location = new System.Drawing.Point(70, 18);
            this.cboPrize.Name = "cboPrize";
            this.cboPrize.Size = new System.Drawing.Size(230, 20);
            this.cboPrize.TabIndex = 0;
            this.cboPrize.SelectedIndexChanged += new System.EventHandler(this.cboPrize_SelectedIndexChanged);
            // 
            // lblRound
            // 
            this.lblRound.AutoSize = true;
            this.lblRound.Location = new System.Drawing.Point(20, 56);
            this.lblRound.Name = "lblRound";
            this.lblRound.Size = new System.Drawing.Size(41, 12);
            this.lblRound.TabIndex = 0;
            this.lblRound.Text = "轮次：";
            // 
            // cboRound
            // 
            this.cboRound.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRound.FormattingEnabled = true;
            this.cboRound.Location = new System.Drawing.Point(70, 52);
            this.cboRound.Name = "cboRound";
            this.cboRound.Size = new System.Drawing.Size(80, 20);
            this.cboRound.TabIndex = 1;
            // 
            // btnCancelRound
            // 
            this.btnCancelRound.Location = new System.Drawing.Point(20, 92);
            this.btnCancelRound.Name = "btnCancelRound";
            this.btnCancelRound.Size = new System.Drawing.Size(90, 28);
            this.btnCancelRound.TabIndex = 2;
            this.btnCancelRound.Text = "取消该轮";
            this.btnCancelRound.UseVisualStyleBackColor = true;
            this.btnCancelRound.Click += new System.EventHandler(this.btnCancelRound_Click);
            // 
            // btnCancelPrize
            // 
            this.btnCancelPrize.Location = new System.Drawing.Point(115, 92);
            this.btnCancelPrize.Name = "btnCancelPrize";
            this.btnCancelPrize.Size = new System.Drawing.Size(90, 28);
            this.btnCancelPrize.TabIndex = 3;
            this.btnCancelPrize.Text = "取消该奖项";
            this.btnCancelPrize.UseVisualStyleBackColor = true;
            this.btnCancelPrize.Click += new System.EventHandler(this.btnCancelPrize_Click);
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.Location = new System.Drawing.Point(210, 92);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.Size = new System.Drawing.Size(90, 28);
            this.btnCancelAll.TabIndex = 4;
            this.btnCancelAll.Text = "取消全部";
            this.btnCancelAll.UseVisualStyleBackColor = true;
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(225, 140);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 26);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmWinnerCancel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(320, 180);
            this.Controls.Add(this.lblPrize);
            this.Controls.Add(this.cboPrize);
            this.Controls.Add(this.lblRound);
            this.Controls.Add(this.cboRound);
            this.Controls.Add(this.btnCancelRound);
            this.Controls.Add(this.btnCancelPrize);
            this.Controls.Add(this.btnCancelAll);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWinnerCancel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取消中奖";
            this.Load += new System.EventHandler(this.frmWinnerCancel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

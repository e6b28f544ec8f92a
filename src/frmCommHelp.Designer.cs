namespace LuckyDraw
{
    partial class frmCommHelp
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser webHelp;
        private System.Windows.Forms.Label lblMissing;
        private System.Windows.Forms.Panel panelBottom;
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
            this.webHelp = new System.Windows.Forms.WebBrowser();
            this.lblMissing = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // webHelp
            // 
            this.webHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webHelp.Location = new System.Drawing.Point(0, 30);
            this.webHelp.MinimumSize = new System.Drawing.Size(20, 20);
            this.webHelp.Name = "webHelp";
            this.webHelp.Size = new System.Drawing.Size(700, 450);
            this.webHelp.TabIndex = 0;
            // 
            // lblMissing
            // 
            this.lblMissing.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMissing.ForeColor = System.Drawing.Color.Red;
            this.lblMissing.Location = new System.Drawing.Point(0, 0);
            this.lblMissing.Name = "lblMissing";
            this.lblMissing.Size = new System.Drawing.Size(700, 30);
            this.lblMissing.TabIndex = 1;
            this.lblMissing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMissing.Visible = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 480);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(700, 36);
            this.panelBottom.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(612, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCommHelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(700, 516);
            this.Controls.Add(this.webHelp);
            this.Controls.Add(this.lblMissing);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "frmCommHelp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmCommHelp_Load);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

namespace LuckyDraw
{
    partial class frmHelps
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lstPages;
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
            this.lstPages = new System.Windows.Forms.ListBox();
            this.webHelp = new System.Windows.Forms.WebBrowser();
            this.lblMissing = new System.Windows.Forms.Label();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstPages
            // 
            this.lstPages.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstPages.FormattingEnabled = true;
            this.lstPages.ItemHeight = 12;
            this.lstPages.Location = new System.Drawing.Point(0, 30);
            this.lstPages.Name = "lstPages";
            this.lstPages.Size = new System.Drawing.Size(180, 450);
            this.lstPages.TabIndex = 0;
            this.lstPages.SelectedIndexChanged += new System.EventHandler(this.lstPages_SelectedIndexChanged);
            // 
            // webHelp
            // 
            this.webHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webHelp.Location = new System.Drawing.Point(180, 30);
            this.webHelp.MinimumSize = new System.Drawing.Size(20, 20);
            this.webHelp.Name = "webHelp";
            this.webHelp.Size = new System.Drawing.Size(620, 450);
            this.webHelp.TabIndex = 1;
            // 
            // lblMissing
            // 
            this.lblMissing.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMissing.ForeColor = System.Drawing.Color.Red;
            this.lblMissing.Location = new System.Drawing.Point(0, 0);
            this.lblMissing.Name = "lblMissing";
            this.lblMissing.Size = new System.Drawing.Size(800, 30);
            this.lblMissing.TabIndex = 2;
            this.lblMissing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMissing.Visible = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 480);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(800, 36);
            this.panelBottom.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(712, 7);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmHelps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(800, 516);
            this.Controls.Add(this.webHelp);
            this.Controls.Add(this.lstPages);
            this.Controls.Add(this.lblMissing);
            this.Controls.Add(this.panelBottom);
            this.MinimizeBox = false;
            this.Name = "frmHelps";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "使用帮助";
            this.Load += new System.EventHandler(this.frmHelps_Load);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

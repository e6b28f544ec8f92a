namespace LuckyDraw
{
    partial class frmHelpFast
    {
        private System.Windows.Forms.CheckBox chkNotShow;

        private void InitializeComponent()
        {
            this.chkNotShow = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chkNotShow
            // 
            this.chkNotShow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.chkNotShow.Location = new System.Drawing.Point(0, 456);
            this.chkNotShow.Name = "chkNotShow";
            this.chkNotShow.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.chkNotShow.Size = new System.Drawing.Size(800, 24);
            this.chkNotShow.TabIndex = 4;
            this.chkNotShow.Text = "启动时不再显示";
            this.chkNotShow.UseVisualStyleBackColor = true;
            // 
            // frmHelpFast
            // 
            this.Controls.Add(this.chkNotShow);
            this.Name = "frmHelpFast";
            this.Text = "快速帮助";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmHelpFast_FormClosed);
            this.ResumeLayout(false);
        }
    }
}

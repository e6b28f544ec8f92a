namespace LuckyDraw
{
    internal partial class AboutBox
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TextBox lblSwiftKey;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.PictureBox lbAbout;
        private System.Windows.Forms.LinkLabel lbHome;
        private System.Windows.Forms.Label lblWebSite;
        private System.Windows.Forms.Label lblProgramName;
        private System.Windows.Forms.LinkLabel llbDonate;
        private System.Windows.Forms.Label lblLegal;
        private System.Windows.Forms.TextBox lblDeclaration;
        private System.Windows.Forms.LinkLabel llbUpVerion;

        #region Windows Form 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblSwiftKey = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.lbAbout = new System.Windows.Forms.PictureBox();
            this.lbHome = new System.Windows.Forms.LinkLabel();
            this.lblWebSite = new System.Windows.Forms.Label();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.llbDonate = new System.Windows.Forms.LinkLabel();
            this.lblLegal = new System.Windows.Forms.Label();
            this.lblDeclaration = new System.Windows.Forms.TextBox();
            this.llbUpVerion = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.lbAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVersion.Location = new System.Drawing.Point(286, 42);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.lblVersion.MaximumSize = new System.Drawing.Size(0, 16);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(65, 12);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "当前版本 ：";
            this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSwiftKey
            // 
            this.lblSwiftKey.Font = new System.Drawing.Font("微软雅黑", 12F);
            this.lblSwiftKey.Location = new System.Drawing.Point(31, 153);
            this.lblSwiftKey.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblSwiftKey.Multiline = true;
            this.lblSwiftKey.Name = "lblSwiftKey";
            this.lblSwiftKey.ReadOnly = true;
            this.lblSwiftKey.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.lblSwiftKey.Size = new System.Drawing.Size(355, 63);
            this.lblSwiftKey.TabIndex = 23;
            this.lblSwiftKey.TabStop = false;
            this.lblSwiftKey.Text = "本机密文：";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Location = new System.Drawing.Point(306, 225);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 28);
            this.btnOk.TabIndex = 24;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lbAbout
            // 
            this.lbAbout.ImageLocation = "http://www.luckydraw.example/images/about.png";
            this.lbAbout.InitialImage = global::LuckyDraw.Properties.Resources.AboutImage;
            this.lbAbout.Location = new System.Drawing.Point(119, 123);
            this.lbAbout.Name = "lbAbout";
            this.lbAbout.Size = new System.Drawing.Size(83, 26);
            this.lbAbout.TabIndex = 25;
            this.lbAbout.TabStop = false;
            this.lbAbout.Click += new System.EventHandler(this.llbQq_LinkClicked);
            // 
            // lbHome
            // 
            this.lbHome.AutoSize = true;
            this.lbHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbHome.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.lbHome.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.lbHome.Location = new System.Drawing.Point(96, 73);
            this.lbHome.Name = "lbHome";
            this.lbHome.Size = new System.Drawing.Size(183, 15);
            this.lbHome.TabIndex = 26;
            this.lbHome.TabStop = true;
            this.lbHome.Text = "http://www.luckydraw.example";
            this.lbHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lbHome_LinkClicked);
            // 
            // lblWebSite
            // 
            this.lblWebSite.AutoSize = true;
            this.lblWebSite.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWebSite.Location = new System.Drawing.Point(31, 73);
            this.lblWebSite.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.lblWebSite.MaximumSize = new System.Drawing.Size(0, 16);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Size = new System.Drawing.Size(77, 14);
            this.lblWebSite.TabIndex = 21;
            this.lblWebSite.Text = "官方网址 ：";
            this.lblWebSite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProgramName
            // 
            this.lblProgramName.AutoSize = true;
            this.lblProgramName.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblProgramName.Location = new System.Drawing.Point(122, 30);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new System.Drawing.Size(163, 29);
            this.lblProgramName.TabIndex = 27;
            this.lblProgramName.Text = "幸运 幸福 相伴一生";
            // 
            // llbDonate
            // 
            this.llbDonate.AutoSize = true;
            this.llbDonate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbDonate.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbDonate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbDonate.Location = new System.Drawing.Point(96, 100);
            this.llbDonate.Name = "llbDonate";
            this.llbDonate.Size = new System.Drawing.Size(223, 15);
            this.llbDonate.TabIndex = 30;
            this.llbDonate.TabStop = true;
            this.llbDonate.Text = "支持 | 捐赠本软件";
            this.llbDonate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbDonate_LinkClicked);
            // 
            // lblLegal
            // 
            this.lblLegal.AutoSize = true;
            this.lblLegal.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblLegal.Location = new System.Drawing.Point(31, 101);
            this.lblLegal.Name = "lblLegal";
            this.lblLegal.Size = new System.Drawing.Size(77, 14);
            this.lblLegal.TabIndex = 31;
            this.lblLegal.Text = "幸运排序工具v2.4.2.0 最终免费版";
            // 
            // lblDeclaration
            // 
            this.lblDeclaration.BackColor = System.Drawing.SystemColors.Control;
            this.lblDeclaration.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblDeclaration.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblDeclaration.Location = new System.Drawing.Point(34, 131);
            this.lblDeclaration.Name = "lblDeclaration";
            this.lblDeclaration.Size = new System.Drawing.Size(90, 16);
            this.lblDeclaration.TabIndex = 32;
            this.lblDeclaration.Text = "例如：如果你期望 ：免费使用 开源使用 免费升级 就请用 幸运排序工具\r\n\r\n如果你期望 ：信譽 安全  廣告 金融 服務 壹站式服務 及 其他 等原因此类优秀的服务你可能会" +
    "选择收费软件，那这类收费软件请不要使用 幸运排序工具\r\n\r\n感谢您的长期支持";
            // 
            // llbUpVerion
            // 
            this.llbUpVerion.AutoSize = true;
            this.llbUpVerion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llbUpVerion.DisabledLinkColor = System.Drawing.Color.Black;
            this.llbUpVerion.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.llbUpVerion.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llbUpVerion.LinkColor = System.Drawing.Color.Red;
            this.llbUpVerion.Location = new System.Drawing.Point(31, 230);
            this.llbUpVerion.Name = "llbUpVerion";
            this.llbUpVerion.Size = new System.Drawing.Size(72, 13);
            this.llbUpVerion.TabIndex = 35;
            this.llbUpVerion.TabStop = true;
            this.llbUpVerion.Text = "更新";
            this.llbUpVerion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbUpVerion_LinkClicked);
            // 
            // AboutBox
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 264);
            this.Controls.Add(this.llbUpVerion);
            this.Controls.Add(this.lbAbout);
            this.Controls.Add(this.lblDeclaration);
            this.Controls.Add(this.llbDonate);
            this.Controls.Add(this.lblLegal);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.lbHome);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblWebSite);
            this.Controls.Add(this.lblSwiftKey);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox";
            this.Padding = new System.Windows.Forms.Padding(9, 8, 9, 8);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "关于";
            this.Load += new System.EventHandler(this.AboutBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lbAbout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}

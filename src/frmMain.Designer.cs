namespace LuckyDraw
{
    partial class frmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSystem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPersonList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPrize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWinner = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWinnerPlayer = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPreviewPrize = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbstain = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem17 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem18 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem19 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem20 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMusic = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem23 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem22 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem25 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem26 = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorCopyRight1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuHomePage = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorCopyRight2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuCopyRight = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.separator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox1 = new System.Windows.Forms.ToolStripTextBox();
            this.separator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBox2 = new System.Windows.Forms.ToolStripTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblFirstInfo = new System.Windows.Forms.Label();
            this.picDraw = new System.Windows.Forms.PictureBox();
            this.jumpPanel = new LuckyDraw.JumpPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.menuStrip.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDraw)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem3,
            this.menuItem10,
            this.menuItem13,
            this.menuItem20,
            this.menuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1024, 25);
            this.menuStrip.TabIndex = 0;
            // 
            // menuItem3
            // 
            this.menuItem3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSystem,
            this.menuPersonList,
            this.menuPrize,
            this.menuItem4,
            this.separator3,
            this.menuItem5,
            this.menuItem6,
            this.menuItem7,
            this.separator4,
            this.menuItem8,
            this.menuItem9});
            this.menuItem3.Name = "menuItem3";
            this.menuItem3.Text = "系统(&S)";
            // 
            // menuSystem
            // 
            this.menuSystem.Name = "mnuSystem";
            this.menuSystem.Text = "系统设置";
            this.menuSystem.Click += new System.EventHandler(this.mnuItem_Click);
            // 
            // menuPersonList
            // 
            this.menuPersonList.Name = "mnuPerson";
            this.menuPersonList.Text = "人员名单";
            this.menuPersonList.Click += new System.EventHandler(this.mnuItem_Click);
            // 
            // menuPrize
            // 
            this.menuPrize.Name = "mnuPrize";
            this.menuPrize.Text = "奖项设置";
            this.menuPrize.Click += new System.EventHandler(this.mnuItem_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Name = "menuItem4";
            this.menuItem4.Text = "快速添加奖品";
            this.menuItem4.Click += new System.EventHandler(this.FastAddPrizeMenuItem_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Name = "menuItem5";
            this.menuItem5.Text = "数据导入导出";
            this.menuItem5.Click += new System.EventHandler(this.ImportExportMenuItem_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Name = "menuItem6";
            this.menuItem6.Text = "初始化数据";
            this.menuItem6.Click += new System.EventHandler(this.OnInitDataClick);
            // 
            // menuItem7
            // 
            this.menuItem7.Name = "menuItem7";
            this.menuItem7.Text = "删除抽奖记录";
            this.menuItem7.Click += new System.EventHandler(this.DeleteHistoryMenuItem_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Name = "mnuLock";
            this.menuItem8.Text = "锁定屏幕";
            this.menuItem8.Click += new System.EventHandler(this.mnuItem_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Name = "menuItem9";
            this.menuItem9.Text = "退出";
            this.menuItem9.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuWinner,
            this.menuWinnerPlayer,
            this.menuPreviewPrize,
            this.menuAbstain,
            this.menuItem11,
            this.menuItem12});
            this.menuItem10.Name = "menuItem10";
            this.menuItem10.Text = "抽奖(&D)";
            // 
            // menuWinner
            // 
            this.menuWinner.Name = "mnuWinner";
            this.menuWinner.Text = "中奖名单";
            this.menuWinner.Click += new System.EventHandler(this.mnuItem_Click);
            // 
            // menuWinnerPlayer
            // 
            this.menuWinnerPlayer.Name = "mnuWinnerPlayer";
            this.menuWinnerPlayer.Text = "中奖播放";
            this.menuWinnerPlayer.Click += new System.EventHandler(this.mnuItem_Click);
            // 
            // menuPreviewPrize
            // 
            this.menuPreviewPrize.Name = "menuPreviewPrize";
            this.menuPreviewPrize.Text = "重新加载";
            this.menuPreviewPrize.Click += new System.EventHandler(this.ReloadMenuItem_Click);
            // 
            // menuAbstain
            // 
            this.menuAbstain.Name = "menuAbstain";
            this.menuAbstain.Text = "弃权";
            this.menuAbstain.Click += new System.EventHandler(this.AbstainPrizeMenuItem_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Name = "menuItem11";
            this.menuItem11.Text = "撤销中奖";
            this.menuItem11.Click += new System.EventHandler(this.CancelWinnerMenuItem_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Name = "menuItem12";
            this.menuItem12.Text = "清屏";
            this.menuItem12.Click += new System.EventHandler(this.mnuClearPic_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem14,
            this.menuItem15,
            this.menuItem16,
            this.menuItem17,
            this.menuLayout,
            this.menuItem18,
            this.menuItem19});
            this.menuItem13.Name = "menuItem13";
            this.menuItem13.Text = "显示(&V)";
            // 
            // menuItem14
            // 
            this.menuItem14.Name = "menuItem14";
            this.menuItem14.Text = "全屏";
            this.menuItem14.Click += new System.EventHandler(this.mnuFull_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.CheckOnClick = true;
            this.menuItem15.Name = "menuItem15";
            this.menuItem15.Text = "自动隐藏菜单";
            this.menuItem15.Click += new System.EventHandler(this.AutoHideMenuItem_CheckedChanged);
            // 
            // menuItem16
            // 
            this.menuItem16.CheckOnClick = true;
            this.menuItem16.Name = "menuItem16";
            this.menuItem16.Text = "显示菜单";
            this.menuItem16.Click += new System.EventHandler(this.ShowMainMenuItem_Click);
            // 
            // menuItem17
            // 
            this.menuItem17.Name = "menuItem17";
            this.menuItem17.Text = "窗口置顶";
            this.menuItem17.Click += new System.EventHandler(this.mnuTopMost_Click);
            // 
            // menuLayout
            // 
            this.menuLayout.Name = "menuLayout";
            this.menuLayout.Text = "背景图片";
            // 
            // menuItem18
            // 
            this.menuItem18.Name = "menuItem18";
            this.menuItem18.Text = "界面设计";
            this.menuItem18.Click += new System.EventHandler(this.EnterDrawMode_Click);
            // 
            // menuItem19
            // 
            this.menuItem19.Name = "menuItem19";
            this.menuItem19.Text = "控制面板";
            this.menuItem19.Click += new System.EventHandler(this.AdvanceMenuItem_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMusic,
            this.menuItem21,
            this.menuItem23});
            this.menuItem20.Name = "menuItem20";
            this.menuItem20.Text = "音乐";
            // 
            // menuMusic
            // 
            this.menuMusic.Name = "menuMusic";
            this.menuMusic.Text = "颁奖音乐";
            this.menuMusic.Click += new System.EventHandler(this.mnuMusic_Click);
            // 
            // menuItem21
            // 
            this.menuItem21.Name = "menuItem21";
            this.menuItem21.Text = "停止播放";
            this.menuItem21.Click += new System.EventHandler(this.mnuStop_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.Name = "menuItem23";
            this.menuItem23.Text = "启用快捷键";
            this.menuItem23.Click += new System.EventHandler(this.mnuShortKey_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem22,
            this.menuItem24,
            this.menuItem25,
            this.menuItem26,
            this.separatorCopyRight1,
            this.menuHomePage,
            this.separatorCopyRight2,
            this.menuCopyRight});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Text = "帮助";
            // 
            // menuItem22
            // 
            this.menuItem22.Name = "mnuHelp";
            this.menuItem22.Text = "使用帮助";
            this.menuItem22.Click += new System.EventHandler(this.mnuItem_Click);
            // 
            // menuItem24
            // 
            this.menuItem24.Name = "menuItem24";
            this.menuItem24.Text = "正确的摇奖顺序";
            this.menuItem24.Click += new System.EventHandler(this.menuHelpWay_Click);
            // 
            // menuItem25
            // 
            this.menuItem25.Name = "menuItem25";
            this.menuItem25.Text = "创建桌面快捷方式";
            this.menuItem25.Click += new System.EventHandler(this.CreateShortcutMenuItem_Click);
            // 
            // menuItem26
            // 
            this.menuItem26.Name = "menuItem26";
            this.menuItem26.Text = "打开程序目录";
            this.menuItem26.Click += new System.EventHandler(this.MenuCommand_Click);
            // 
            // menuHomePage
            // 
            this.menuHomePage.Name = "menuHomePage";
            this.menuHomePage.Text = "使用帮助文件";
            this.menuHomePage.Click += new System.EventHandler(this.使用帮助文件ToolStripMenuItem_Click);
            // 
            // menuCopyRight
            // 
            this.menuCopyRight.Name = "menuCopyRight";
            this.menuCopyRight.Text = "关于";
            this.menuCopyRight.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem1,
            this.separator1,
            this.menuItem2});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(120, 54);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.RightMenu_Opening);
            // 
            // menuItem1
            // 
            this.menuItem1.Name = "menuItem1";
            this.menuItem1.Text = "清屏";
            this.menuItem1.Click += new System.EventHandler(this.mnuClearPic_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Name = "menuItem2";
            this.menuItem2.Text = "退出";
            this.menuItem2.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.separator5,
            this.toolStripButton3,
            this.separator8,
            this.toolStripButton4,
            this.toolStripLabel1,
            this.toolStripTextBox1,
            this.separator9,
            this.toolStripLabel2,
            this.toolStripTextBox2});
            this.toolStrip.Location = new System.Drawing.Point(0, 25);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1024, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Visible = false;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "保存界面";
            this.toolStripButton1.Click += new System.EventHandler(this.OnSaveLayoutClick);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "退出设计";
            this.toolStripButton2.Click += new System.EventHandler(this.ExitDrawMode_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "重置按钮";
            this.toolStripButton3.Click += new System.EventHandler(this.OnResetButtonsClick);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "移动窗口";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Text = "宽";
            // 
            // toolStripTextBox1
            // 
            this.toolStripTextBox1.MaxLength = 4;
            this.toolStripTextBox1.Name = "toolStripTextBox1";
            this.toolStripTextBox1.Size = new System.Drawing.Size(50, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Text = "高";
            // 
            // toolStripTextBox2
            // 
            this.toolStripTextBox2.MaxLength = 4;
            this.toolStripTextBox2.Name = "toolStripTextBox2";
            this.toolStripTextBox2.Size = new System.Drawing.Size(50, 25);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("SimHei", 26F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(30, 70);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("SimHei", 18F);
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(30, 130);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("SimHei", 14F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(30, 180);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Tag = "奖品总数：{0}";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("SimHei", 14F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(30, 215);
            this.label4.Name = "label4";
            this.label4.TabIndex = 5;
            this.label4.Tag = "已经抽取：{0}";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("SimHei", 14F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(30, 250);
            this.label5.Name = "label5";
            this.label5.TabIndex = 6;
            this.label5.Tag = "剩余数量：{0}";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label6.ForeColor = System.Drawing.Color.Tomato;
            this.label6.Location = new System.Drawing.Point(12, 650);
            this.label6.Name = "label6";
            this.label6.TabIndex = 7;
            this.label6.Text = "未注册版：只能在前30名人员中抽取";
            this.label6.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // lblFirstInfo
            // 
            this.lblFirstInfo.AutoSize = true;
            this.lblFirstInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblFirstInfo.ForeColor = System.Drawing.Color.White;
            this.lblFirstInfo.Location = new System.Drawing.Point(300, 620);
            this.lblFirstInfo.Name = "lblFirstInfo";
            this.lblFirstInfo.TabIndex = 8;
            this.lblFirstInfo.Text = "首次使用：请先在“系统”菜单中设置奖项和人员名单，再按“开始”抽奖。";
            // 
            // picDraw
            // 
            this.picDraw.BackColor = System.Drawing.Color.Transparent;
            this.picDraw.Location = new System.Drawing.Point(30, 300);
            this.picDraw.Name = "picDraw";
            this.picDraw.Size = new System.Drawing.Size(220, 220);
            this.picDraw.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picDraw.TabIndex = 9;
            this.picDraw.TabStop = false;
            // 
            // jumpPanel
            // 
            this.jumpPanel.BackColor = System.Drawing.Color.Transparent;
            this.jumpPanel.Font = new System.Drawing.Font("SimHei", 36F, System.Drawing.FontStyle.Bold);
            this.jumpPanel.ForeColor = System.Drawing.Color.Yellow;
            this.jumpPanel.Location = new System.Drawing.Point(280, 70);
            this.jumpPanel.MaxFontSize = 72F;
            this.jumpPanel.MinFontSize = 12F;
            this.jumpPanel.Name = "jumpPanel";
            this.jumpPanel.Size = new System.Drawing.Size(710, 470);
            this.jumpPanel.TabIndex = 10;
            this.jumpPanel.TextAlign = System.Drawing.StringAlignment.Center;
            this.jumpPanel.TmrInterval = 50;
            this.jumpPanel.SizeChanged += new System.EventHandler(this.OnDrawingAreaChanged);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("SimHei", 20F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(555, 555);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(160, 60);
            this.button1.TabIndex = 11;
            this.button1.TabStop = false;
            this.button1.Text = "开始";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnDraw_Click);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.ContextMenuStrip = this.contextMenu;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.jumpPanel);
            this.Controls.Add(this.picDraw);
            this.Controls.Add(this.lblFirstInfo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Icon = LuckyDraw.Properties.Resources.AppIcon();
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "幸运抽奖";
            this.Activated += new System.EventHandler(this.OnShowStartForm);
            this.Deactivate += new System.EventHandler(this.OnDeactivateStartButtons);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.SizeChanged += new System.EventHandler(this.OnFormSizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnFormPaint);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.contextMenu.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDraw)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace LuckyDraw
{
    partial class frmSysOption
    {
        private System.Windows.Forms.TabPage photoPrivacyTab;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDisplayText1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDisplayNumber1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtDisplayNumber2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtDisplayText2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDisplayText3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDisplayInterval;
        private System.Windows.Forms.CheckBox chkDisplayOption;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cboImageDisplayMode;
        private System.Windows.Forms.CheckBox chkDisplayText4Enabled;
        private System.Windows.Forms.TextBox txtDisplayText4;
        private System.Windows.Forms.CheckBox chkDisplayText5Enabled;
        private System.Windows.Forms.TextBox txtDisplayText5;
        private System.Windows.Forms.CheckBox chkPrivacy;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPrivacyStartPosition;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtPrivacyCounts;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPrivacyChar;
        private System.Windows.Forms.CheckBox chkPhotoDraw;
        private System.Windows.Forms.GroupBox grpPhotoSettings;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nudPhotoWidth;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown nudPhotoHeight;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cboPhotoSizeMode;
        private System.Windows.Forms.CheckBox chkPhotoEnable;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown nudPhotoDrawTime;
        private System.Windows.Forms.CheckBox chkPhotoMinWidth;
        private System.Windows.Forms.NumericUpDown nudPhotoMinWidth;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cboImage1;
        private System.Windows.Forms.Button btnAddImage1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cboImage2;
        private System.Windows.Forms.Button btnAddImage2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cboBackgroundMusic;
        private System.Windows.Forms.Button btnAddMusic;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cboSound1;
        private System.Windows.Forms.Button btnAddSound1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cboSound2;
        private System.Windows.Forms.Button btnAddSound2;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.CheckBox chkOtherOption;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtOtherOption;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cboStartDrawKey;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cboStopDrawKey;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox cboShortKey1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.ComboBox cboShortKey2;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.ComboBox cboShortKey3;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.ComboBox cboShortKey4;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.ComboBox cboShortKey5;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox cboShortKey6;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox cboShortKey7;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox cboShortKey8;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.ComboBox cboShortKey9;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cboShortKey10;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;

        private void InitializeComponent()
        {
            this.optionTabs = new System.Windows.Forms.TabControl();
            this.generalTab = new System.Windows.Forms.TabPage();
            this.displayTab = new System.Windows.Forms.TabPage();
            this.photoPrivacyTab = new System.Windows.Forms.TabPage();
            this.pictureSoundTab = new System.Windows.Forms.TabPage();
            this.shortKeyTab = new System.Windows.Forms.TabPage();
            this.passwordTab = new System.Windows.Forms.TabPage();
            this.fullScreenCheckBox = new System.Windows.Forms.CheckBox();
            this.showCursorCheckBox = new System.Windows.Forms.CheckBox();
            this.rightMenuCheckBox = new System.Windows.Forms.CheckBox();
            this.stretchCheckBox = new System.Windows.Forms.CheckBox();
            this.showHintCheckBox = new System.Windows.Forms.CheckBox();
            this.showLogoCheckBox = new System.Windows.Forms.CheckBox();
            this.showTimerCheckBox = new System.Windows.Forms.CheckBox();
            this.showTipCheckBox = new System.Windows.Forms.CheckBox();
            this.showNamesCheckBox = new System.Windows.Forms.CheckBox();
            this.autoSaveCheckBox = new System.Windows.Forms.CheckBox();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.autoPlayCheckBox = new System.Windows.Forms.CheckBox();
            this.muteCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.counterTextBox = new System.Windows.Forms.TextBox();
            this.showHeaderCheckBox = new System.Windows.Forms.CheckBox();
            this.mainPathTextBox = new System.Windows.Forms.TextBox();
            this.showFooterCheckBox = new System.Windows.Forms.CheckBox();
            this.extraPathTextBox = new System.Windows.Forms.TextBox();
            this.showGridCheckBox = new System.Windows.Forms.CheckBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.showBorderCheckBox = new System.Windows.Forms.CheckBox();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.infoLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDisplayText1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDisplayNumber1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDisplayNumber2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDisplayText2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDisplayText3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDisplayInterval = new System.Windows.Forms.TextBox();
            this.chkDisplayOption = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cboImageDisplayMode = new System.Windows.Forms.ComboBox();
            this.chkDisplayText4Enabled = new System.Windows.Forms.CheckBox();
            this.txtDisplayText4 = new System.Windows.Forms.TextBox();
            this.chkDisplayText5Enabled = new System.Windows.Forms.CheckBox();
            this.txtDisplayText5 = new System.Windows.Forms.TextBox();
            this.chkPrivacy = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPrivacyStartPosition = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPrivacyCounts = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPrivacyChar = new System.Windows.Forms.TextBox();
            this.chkPhotoDraw = new System.Windows.Forms.CheckBox();
            this.grpPhotoSettings = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.nudPhotoWidth = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.nudPhotoHeight = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.cboPhotoSizeMode = new System.Windows.Forms.ComboBox();
            this.chkPhotoEnable = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.nudPhotoDrawTime = new System.Windows.Forms.NumericUpDown();
            this.chkPhotoMinWidth = new System.Windows.Forms.CheckBox();
            this.nudPhotoMinWidth = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.cboImage1 = new System.Windows.Forms.ComboBox();
            this.btnAddImage1 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.cboImage2 = new System.Windows.Forms.ComboBox();
            this.btnAddImage2 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.cboBackgroundMusic = new System.Windows.Forms.ComboBox();
            this.btnAddMusic = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.cboSound1 = new System.Windows.Forms.ComboBox();
            this.btnAddSound1 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.cboSound2 = new System.Windows.Forms.ComboBox();
            this.btnAddSound2 = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.lblColor = new System.Windows.Forms.Label();
            this.btnColor = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.lblFont = new System.Windows.Forms.Label();
            this.btnFont = new System.Windows.Forms.Button();
            this.chkFolderPathEnabled = new System.Windows.Forms.CheckBox();
            this.folderPathBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.chkOtherOption = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtOtherOption = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cboStartDrawKey = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cboStopDrawKey = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cboShortKey1 = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cboShortKey2 = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.cboShortKey3 = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.cboShortKey4 = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.cboShortKey5 = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.cboShortKey6 = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.cboShortKey7 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.cboShortKey8 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.cboShortKey9 = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cboShortKey10 = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtAdminPwd = new System.Windows.Forms.TextBox();
            this.chkUserPwdEnabled = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtUserPwd = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.applyButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.optionTabs.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.displayTab.SuspendLayout();
            this.photoPrivacyTab.SuspendLayout();
            this.pictureSoundTab.SuspendLayout();
            this.shortKeyTab.SuspendLayout();
            this.passwordTab.SuspendLayout();
            this.grpPhotoSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhotoWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhotoHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhotoDrawTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhotoMinWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // optionTabs
            // 
            this.optionTabs.Controls.Add(this.generalTab);
            this.optionTabs.Controls.Add(this.displayTab);
            this.optionTabs.Controls.Add(this.photoPrivacyTab);
            this.optionTabs.Controls.Add(this.pictureSoundTab);
            this.optionTabs.Controls.Add(this.shortKeyTab);
            this.optionTabs.Controls.Add(this.passwordTab);
            this.optionTabs.SelectedIndex = 0;
            this.optionTabs.Location = new System.Drawing.Point(8, 8);
            this.optionTabs.Size = new System.Drawing.Size(604, 400);
            this.optionTabs.Name = "optionTabs";
            this.optionTabs.TabIndex = 0;
            // 
            // generalTab
            // 
            this.generalTab.Controls.Add(this.fullScreenCheckBox);
            this.generalTab.Controls.Add(this.showCursorCheckBox);
            this.generalTab.Controls.Add(this.rightMenuCheckBox);
            this.generalTab.Controls.Add(this.stretchCheckBox);
            this.generalTab.Controls.Add(this.showHintCheckBox);
            this.generalTab.Controls.Add(this.showLogoCheckBox);
            this.generalTab.Controls.Add(this.showTimerCheckBox);
            this.generalTab.Controls.Add(this.showTipCheckBox);
            this.generalTab.Controls.Add(this.showNamesCheckBox);
            this.generalTab.Controls.Add(this.autoSaveCheckBox);
            this.generalTab.Controls.Add(this.autoStartCheckBox);
            this.generalTab.Controls.Add(this.autoPlayCheckBox);
            this.generalTab.Controls.Add(this.muteCheckBox);
            this.generalTab.Controls.Add(this.label1);
            this.generalTab.Controls.Add(this.counterTextBox);
            this.generalTab.Controls.Add(this.showHeaderCheckBox);
            this.generalTab.Controls.Add(this.mainPathTextBox);
            this.generalTab.Controls.Add(this.showFooterCheckBox);
            this.generalTab.Controls.Add(this.extraPathTextBox);
            this.generalTab.Controls.Add(this.showGridCheckBox);
            this.generalTab.Controls.Add(this.nameTextBox);
            this.generalTab.Controls.Add(this.showBorderCheckBox);
            this.generalTab.Controls.Add(this.titleTextBox);
            this.generalTab.Controls.Add(this.infoLabel);
            this.generalTab.Location = new System.Drawing.Point(4, 22);
            this.generalTab.Padding = new System.Windows.Forms.Padding(3);
            this.generalTab.Size = new System.Drawing.Size(596, 374);
            this.generalTab.Text = "基本设置";
            this.generalTab.UseVisualStyleBackColor = true;
            this.generalTab.Name = "generalTab";
            this.generalTab.TabIndex = 0;
            // 
            // displayTab
            // 
            this.displayTab.Controls.Add(this.label2);
            this.displayTab.Controls.Add(this.txtDisplayText1);
            this.displayTab.Controls.Add(this.label3);
            this.displayTab.Controls.Add(this.txtDisplayNumber1);
            this.displayTab.Controls.Add(this.label4);
            this.displayTab.Controls.Add(this.txtDisplayNumber2);
            this.displayTab.Controls.Add(this.label5);
            this.displayTab.Controls.Add(this.txtDisplayText2);
            this.displayTab.Controls.Add(this.label6);
            this.displayTab.Controls.Add(this.txtDisplayText3);
            this.displayTab.Controls.Add(this.label7);
            this.displayTab.Controls.Add(this.txtDisplayInterval);
            this.displayTab.Controls.Add(this.chkDisplayOption);
            this.displayTab.Controls.Add(this.label8);
            this.displayTab.Controls.Add(this.cboImageDisplayMode);
            this.displayTab.Controls.Add(this.chkDisplayText4Enabled);
            this.displayTab.Controls.Add(this.txtDisplayText4);
            this.displayTab.Controls.Add(this.chkDisplayText5Enabled);
            this.displayTab.Controls.Add(this.txtDisplayText5);
            this.displayTab.Location = new System.Drawing.Point(4, 22);
            this.displayTab.Padding = new System.Windows.Forms.Padding(3);
            this.displayTab.Size = new System.Drawing.Size(596, 374);
            this.displayTab.Text = "显示设置";
            this.displayTab.UseVisualStyleBackColor = true;
            this.displayTab.Name = "displayTab";
            this.displayTab.TabIndex = 1;
            // 
            // photoPrivacyTab
            // 
            this.photoPrivacyTab.Controls.Add(this.chkPrivacy);
            this.photoPrivacyTab.Controls.Add(this.label9);
            this.photoPrivacyTab.Controls.Add(this.txtPrivacyStartPosition);
            this.photoPrivacyTab.Controls.Add(this.label10);
            this.photoPrivacyTab.Controls.Add(this.txtPrivacyCounts);
            this.photoPrivacyTab.Controls.Add(this.label11);
            this.photoPrivacyTab.Controls.Add(this.txtPrivacyChar);
            this.photoPrivacyTab.Controls.Add(this.chkPhotoDraw);
            this.photoPrivacyTab.Controls.Add(this.grpPhotoSettings);
            this.photoPrivacyTab.Location = new System.Drawing.Point(4, 22);
            this.photoPrivacyTab.Padding = new System.Windows.Forms.Padding(3);
            this.photoPrivacyTab.Size = new System.Drawing.Size(596, 374);
            this.photoPrivacyTab.Text = "照片与隐私";
            this.photoPrivacyTab.UseVisualStyleBackColor = true;
            this.photoPrivacyTab.Name = "photoPrivacyTab";
            this.photoPrivacyTab.TabIndex = 2;
            // 
            // pictureSoundTab
            // 
            this.pictureSoundTab.Controls.Add(this.label16);
            this.pictureSoundTab.Controls.Add(this.cboImage1);
            this.pictureSoundTab.Controls.Add(this.btnAddImage1);
            this.pictureSoundTab.Controls.Add(this.label17);
            this.pictureSoundTab.Controls.Add(this.cboImage2);
            this.pictureSoundTab.Controls.Add(this.btnAddImage2);
            this.pictureSoundTab.Controls.Add(this.label18);
            this.pictureSoundTab.Controls.Add(this.cboBackgroundMusic);
            this.pictureSoundTab.Controls.Add(this.btnAddMusic);
            this.pictureSoundTab.Controls.Add(this.label19);
            this.pictureSoundTab.Controls.Add(this.cboSound1);
            this.pictureSoundTab.Controls.Add(this.btnAddSound1);
            this.pictureSoundTab.Controls.Add(this.label20);
            this.pictureSoundTab.Controls.Add(this.cboSound2);
            this.pictureSoundTab.Controls.Add(this.btnAddSound2);
            this.pictureSoundTab.Controls.Add(this.btnStop);
            this.pictureSoundTab.Controls.Add(this.label21);
            this.pictureSoundTab.Controls.Add(this.lblColor);
            this.pictureSoundTab.Controls.Add(this.btnColor);
            this.pictureSoundTab.Controls.Add(this.label22);
            this.pictureSoundTab.Controls.Add(this.lblFont);
            this.pictureSoundTab.Controls.Add(this.btnFont);
            this.pictureSoundTab.Controls.Add(this.chkFolderPathEnabled);
            this.pictureSoundTab.Controls.Add(this.folderPathBox);
            this.pictureSoundTab.Controls.Add(this.browseButton);
            this.pictureSoundTab.Controls.Add(this.chkOtherOption);
            this.pictureSoundTab.Controls.Add(this.label23);
            this.pictureSoundTab.Controls.Add(this.txtOtherOption);
            this.pictureSoundTab.Location = new System.Drawing.Point(4, 22);
            this.pictureSoundTab.Padding = new System.Windows.Forms.Padding(3);
            this.pictureSoundTab.Size = new System.Drawing.Size(596, 374);
            this.pictureSoundTab.Text = "图片与声音";
            this.pictureSoundTab.UseVisualStyleBackColor = true;
            this.pictureSoundTab.Name = "pictureSoundTab";
            this.pictureSoundTab.TabIndex = 3;
            // 
            // shortKeyTab
            // 
            this.shortKeyTab.Controls.Add(this.label24);
            this.shortKeyTab.Controls.Add(this.cboStartDrawKey);
            this.shortKeyTab.Controls.Add(this.label25);
            this.shortKeyTab.Controls.Add(this.cboStopDrawKey);
            this.shortKeyTab.Controls.Add(this.label26);
            this.shortKeyTab.Controls.Add(this.cboShortKey1);
            this.shortKeyTab.Controls.Add(this.label27);
            this.shortKeyTab.Controls.Add(this.cboShortKey2);
            this.shortKeyTab.Controls.Add(this.label28);
            this.shortKeyTab.Controls.Add(this.cboShortKey3);
            this.shortKeyTab.Controls.Add(this.label29);
            this.shortKeyTab.Controls.Add(this.cboShortKey4);
            this.shortKeyTab.Controls.Add(this.label30);
            this.shortKeyTab.Controls.Add(this.cboShortKey5);
            this.shortKeyTab.Controls.Add(this.label31);
            this.shortKeyTab.Controls.Add(this.cboShortKey6);
            this.shortKeyTab.Controls.Add(this.label32);
            this.shortKeyTab.Controls.Add(this.cboShortKey7);
            this.shortKeyTab.Controls.Add(this.label33);
            this.shortKeyTab.Controls.Add(this.cboShortKey8);
            this.shortKeyTab.Controls.Add(this.label34);
            this.shortKeyTab.Controls.Add(this.cboShortKey9);
            this.shortKeyTab.Controls.Add(this.label35);
            this.shortKeyTab.Controls.Add(this.cboShortKey10);
            this.shortKeyTab.Location = new System.Drawing.Point(4, 22);
            this.shortKeyTab.Padding = new System.Windows.Forms.Padding(3);
            this.shortKeyTab.Size = new System.Drawing.Size(596, 374);
            this.shortKeyTab.Text = "快捷键";
            this.shortKeyTab.UseVisualStyleBackColor = true;
            this.shortKeyTab.Name = "shortKeyTab";
            this.shortKeyTab.TabIndex = 4;
            // 
            // passwordTab
            // 
            this.passwordTab.Controls.Add(this.label36);
            this.passwordTab.Controls.Add(this.txtAdminPwd);
            this.passwordTab.Controls.Add(this.chkUserPwdEnabled);
            this.passwordTab.Controls.Add(this.label37);
            this.passwordTab.Controls.Add(this.txtUserPwd);
            this.passwordTab.Location = new System.Drawing.Point(4, 22);
            this.passwordTab.Padding = new System.Windows.Forms.Padding(3);
            this.passwordTab.Size = new System.Drawing.Size(596, 374);
            this.passwordTab.Text = "密码";
            this.passwordTab.UseVisualStyleBackColor = true;
            this.passwordTab.Name = "passwordTab";
            this.passwordTab.TabIndex = 5;
            // 
            // fullScreenCheckBox
            // 
            this.fullScreenCheckBox.AutoSize = true;
            this.fullScreenCheckBox.Location = new System.Drawing.Point(15, 15);
            this.fullScreenCheckBox.Text = "全屏显示";
            this.fullScreenCheckBox.UseVisualStyleBackColor = true;
            this.fullScreenCheckBox.Name = "fullScreenCheckBox";
            this.fullScreenCheckBox.TabIndex = 0;
            // 
            // showCursorCheckBox
            // 
            this.showCursorCheckBox.AutoSize = true;
            this.showCursorCheckBox.Location = new System.Drawing.Point(15, 41);
            this.showCursorCheckBox.Text = "显示鼠标";
            this.showCursorCheckBox.UseVisualStyleBackColor = true;
            this.showCursorCheckBox.Name = "showCursorCheckBox";
            this.showCursorCheckBox.TabIndex = 1;
            // 
            // rightMenuCheckBox
            // 
            this.rightMenuCheckBox.AutoSize = true;
            this.rightMenuCheckBox.Location = new System.Drawing.Point(15, 67);
            this.rightMenuCheckBox.Text = "启用右键菜单";
            this.rightMenuCheckBox.UseVisualStyleBackColor = true;
            this.rightMenuCheckBox.Name = "rightMenuCheckBox";
            this.rightMenuCheckBox.TabIndex = 2;
            // 
            // stretchCheckBox
            // 
            this.stretchCheckBox.AutoSize = true;
            this.stretchCheckBox.Location = new System.Drawing.Point(15, 93);
            this.stretchCheckBox.Text = "拉伸显示";
            this.stretchCheckBox.UseVisualStyleBackColor = true;
            this.stretchCheckBox.Name = "stretchCheckBox";
            this.stretchCheckBox.TabIndex = 3;
            // 
            // showHintCheckBox
            // 
            this.showHintCheckBox.AutoSize = true;
            this.showHintCheckBox.Location = new System.Drawing.Point(15, 119);
            this.showHintCheckBox.Text = "显示提示";
            this.showHintCheckBox.UseVisualStyleBackColor = true;
            this.showHintCheckBox.Name = "showHintCheckBox";
            this.showHintCheckBox.TabIndex = 4;
            // 
            // showLogoCheckBox
            // 
            this.showLogoCheckBox.AutoSize = true;
            this.showLogoCheckBox.Location = new System.Drawing.Point(200, 15);
            this.showLogoCheckBox.Text = "显示标志";
            this.showLogoCheckBox.UseVisualStyleBackColor = true;
            this.showLogoCheckBox.Name = "showLogoCheckBox";
            this.showLogoCheckBox.TabIndex = 5;
            // 
            // showTimerCheckBox
            // 
            this.showTimerCheckBox.AutoSize = true;
            this.showTimerCheckBox.Location = new System.Drawing.Point(200, 41);
            this.showTimerCheckBox.Text = "显示计时";
            this.showTimerCheckBox.UseVisualStyleBackColor = true;
            this.showTimerCheckBox.Name = "showTimerCheckBox";
            this.showTimerCheckBox.TabIndex = 6;
            // 
            // showTipCheckBox
            // 
            this.showTipCheckBox.AutoSize = true;
            this.showTipCheckBox.Location = new System.Drawing.Point(200, 67);
            this.showTipCheckBox.Text = "显示提示信息";
            this.showTipCheckBox.UseVisualStyleBackColor = true;
            this.showTipCheckBox.Name = "showTipCheckBox";
            this.showTipCheckBox.TabIndex = 7;
            // 
            // showNamesCheckBox
            // 
            this.showNamesCheckBox.AutoSize = true;
            this.showNamesCheckBox.Location = new System.Drawing.Point(200, 93);
            this.showNamesCheckBox.Text = "显示姓名";
            this.showNamesCheckBox.UseVisualStyleBackColor = true;
            this.showNamesCheckBox.Name = "showNamesCheckBox";
            this.showNamesCheckBox.TabIndex = 8;
            // 
            // autoSaveCheckBox
            // 
            this.autoSaveCheckBox.AutoSize = true;
            this.autoSaveCheckBox.Location = new System.Drawing.Point(200, 119);
            this.autoSaveCheckBox.Text = "自动保存";
            this.autoSaveCheckBox.UseVisualStyleBackColor = true;
            this.autoSaveCheckBox.Name = "autoSaveCheckBox";
            this.autoSaveCheckBox.TabIndex = 9;
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.AutoSize = true;
            this.autoStartCheckBox.Location = new System.Drawing.Point(385, 15);
            this.autoStartCheckBox.Text = "自动开始";
            this.autoStartCheckBox.UseVisualStyleBackColor = true;
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.TabIndex = 10;
            // 
            // autoPlayCheckBox
            // 
            this.autoPlayCheckBox.AutoSize = true;
            this.autoPlayCheckBox.Location = new System.Drawing.Point(385, 41);
            this.autoPlayCheckBox.Text = "自动播放";
            this.autoPlayCheckBox.UseVisualStyleBackColor = true;
            this.autoPlayCheckBox.Name = "autoPlayCheckBox";
            this.autoPlayCheckBox.TabIndex = 11;
            // 
            // muteCheckBox
            // 
            this.muteCheckBox.AutoSize = true;
            this.muteCheckBox.Location = new System.Drawing.Point(385, 67);
            this.muteCheckBox.Text = "静音";
            this.muteCheckBox.UseVisualStyleBackColor = true;
            this.muteCheckBox.Name = "muteCheckBox";
            this.muteCheckBox.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(385, 97);
            this.label1.Text = "计数";
            this.label1.Name = "label1";
            this.label1.TabIndex = 13;
            // 
            // counterTextBox
            // 
            this.counterTextBox.Location = new System.Drawing.Point(440, 93);
            this.counterTextBox.Size = new System.Drawing.Size(80, 21);
            this.counterTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
            this.counterTextBox.Name = "counterTextBox";
            this.counterTextBox.TabIndex = 14;
            // 
            // showHeaderCheckBox
            // 
            this.showHeaderCheckBox.AutoSize = true;
            this.showHeaderCheckBox.Location = new System.Drawing.Point(15, 160);
            this.showHeaderCheckBox.Text = "显示表头";
            this.showHeaderCheckBox.UseVisualStyleBackColor = true;
            this.showHeaderCheckBox.Name = "showHeaderCheckBox";
            this.showHeaderCheckBox.TabIndex = 15;
            // 
            // mainPathTextBox
            // 
            this.mainPathTextBox.Location = new System.Drawing.Point(130, 158);
            this.mainPathTextBox.Size = new System.Drawing.Size(440, 21);
            this.mainPathTextBox.Name = "mainPathTextBox";
            this.mainPathTextBox.TabIndex = 16;
            // 
            // showFooterCheckBox
            // 
            this.showFooterCheckBox.AutoSize = true;
            this.showFooterCheckBox.Location = new System.Drawing.Point(15, 188);
            this.showFooterCheckBox.Text = "显示表尾";
            this.showFooterCheckBox.UseVisualStyleBackColor = true;
            this.showFooterCheckBox.Name = "showFooterCheckBox";
            this.showFooterCheckBox.TabIndex = 17;
            // 
            // extraPathTextBox
            // 
            this.extraPathTextBox.Location = new System.Drawing.Point(130, 186);
            this.extraPathTextBox.Size = new System.Drawing.Size(440, 21);
            this.extraPathTextBox.Name = "extraPathTextBox";
            this.extraPathTextBox.TabIndex = 18;
            // 
            // showGridCheckBox
            // 
            this.showGridCheckBox.AutoSize = true;
            this.showGridCheckBox.Location = new System.Drawing.Point(15, 216);
            this.showGridCheckBox.Text = "显示网格";
            this.showGridCheckBox.UseVisualStyleBackColor = true;
            this.showGridCheckBox.Name = "showGridCheckBox";
            this.showGridCheckBox.TabIndex = 19;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(130, 214);
            this.nameTextBox.Size = new System.Drawing.Size(440, 21);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TabIndex = 20;
            // 
            // showBorderCheckBox
            // 
            this.showBorderCheckBox.AutoSize = true;
            this.showBorderCheckBox.Location = new System.Drawing.Point(15, 244);
            this.showBorderCheckBox.Text = "显示边框";
            this.showBorderCheckBox.UseVisualStyleBackColor = true;
            this.showBorderCheckBox.Name = "showBorderCheckBox";
            this.showBorderCheckBox.TabIndex = 21;
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(130, 242);
            this.titleTextBox.Size = new System.Drawing.Size(440, 21);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.TabIndex = 22;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(15, 285);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 19);
            this.label2.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29168);
            this.label2.Name = "label2";
            this.label2.TabIndex = 0;
            // 
            // txtDisplayText1
            // 
            this.txtDisplayText1.Location = new System.Drawing.Point(160, 15);
            this.txtDisplayText1.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayText1.Name = "txtDisplayText1";
            this.txtDisplayText1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 47);
            this.label3.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1612);
            this.label3.Name = "label3";
            this.label3.TabIndex = 2;
            // 
            // txtDisplayNumber1
            // 
            this.txtDisplayNumber1.Location = new System.Drawing.Point(160, 43);
            this.txtDisplayNumber1.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayNumber1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDecimalKeyPress);
            this.txtDisplayNumber1.Text = "0";
            this.txtDisplayNumber1.Name = "txtDisplayNumber1";
            this.txtDisplayNumber1.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 75);
            this.label4.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1638);
            this.label4.Name = "label4";
            this.label4.TabIndex = 4;
            // 
            // txtDisplayNumber2
            // 
            this.txtDisplayNumber2.Location = new System.Drawing.Point(160, 71);
            this.txtDisplayNumber2.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayNumber2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDecimalKeyPress);
            this.txtDisplayNumber2.Text = "0";
            this.txtDisplayNumber2.Name = "txtDisplayNumber2";
            this.txtDisplayNumber2.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 103);
            this.label5.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29186);
            this.label5.Name = "label5";
            this.label5.TabIndex = 6;
            // 
            // txtDisplayText2
            // 
            this.txtDisplayText2.Location = new System.Drawing.Point(160, 99);
            this.txtDisplayText2.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayText2.Name = "txtDisplayText2";
            this.txtDisplayText2.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 131);
            this.label6.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29206);
            this.label6.Name = "label6";
            this.label6.TabIndex = 8;
            // 
            // txtDisplayText3
            // 
            this.txtDisplayText3.Location = new System.Drawing.Point(160, 127);
            this.txtDisplayText3.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayText3.Name = "txtDisplayText3";
            this.txtDisplayText3.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 159);
            this.label7.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28458);
            this.label7.Name = "label7";
            this.label7.TabIndex = 10;
            // 
            // txtDisplayInterval
            // 
            this.txtDisplayInterval.Location = new System.Drawing.Point(160, 155);
            this.txtDisplayInterval.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayInterval.Name = "txtDisplayInterval";
            this.txtDisplayInterval.TabIndex = 11;
            // 
            // chkDisplayOption
            // 
            this.chkDisplayOption.AutoSize = true;
            this.chkDisplayOption.Location = new System.Drawing.Point(15, 183);
            this.chkDisplayOption.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29226);
            this.chkDisplayOption.UseVisualStyleBackColor = true;
            this.chkDisplayOption.Name = "chkDisplayOption";
            this.chkDisplayOption.TabIndex = 12;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 224);
            this.label8.Text = "图片显示方式";
            this.label8.Name = "label8";
            this.label8.TabIndex = 13;
            // 
            // cboImageDisplayMode
            // 
            this.cboImageDisplayMode.FormattingEnabled = true;
            this.cboImageDisplayMode.Location = new System.Drawing.Point(160, 220);
            this.cboImageDisplayMode.Size = new System.Drawing.Size(200, 20);
            this.cboImageDisplayMode.Name = "cboImageDisplayMode";
            this.cboImageDisplayMode.TabIndex = 14;
            // 
            // chkDisplayText4Enabled
            // 
            this.chkDisplayText4Enabled.AutoSize = true;
            this.chkDisplayText4Enabled.Location = new System.Drawing.Point(15, 252);
            this.chkDisplayText4Enabled.Text = "启用";
            this.chkDisplayText4Enabled.UseVisualStyleBackColor = true;
            this.chkDisplayText4Enabled.CheckedChanged += new System.EventHandler(this.chkDisplayText4Enabled_CheckedChanged);
            this.chkDisplayText4Enabled.Name = "chkDisplayText4Enabled";
            this.chkDisplayText4Enabled.TabIndex = 15;
            // 
            // txtDisplayText4
            // 
            this.txtDisplayText4.Location = new System.Drawing.Point(160, 250);
            this.txtDisplayText4.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayText4.Name = "txtDisplayText4";
            this.txtDisplayText4.TabIndex = 16;
            // 
            // chkDisplayText5Enabled
            // 
            this.chkDisplayText5Enabled.AutoSize = true;
            this.chkDisplayText5Enabled.Location = new System.Drawing.Point(15, 280);
            this.chkDisplayText5Enabled.Text = "启用";
            this.chkDisplayText5Enabled.UseVisualStyleBackColor = true;
            this.chkDisplayText5Enabled.CheckedChanged += new System.EventHandler(this.chkDisplayText5Enabled_CheckedChanged);
            this.chkDisplayText5Enabled.Name = "chkDisplayText5Enabled";
            this.chkDisplayText5Enabled.TabIndex = 17;
            // 
            // txtDisplayText5
            // 
            this.txtDisplayText5.Location = new System.Drawing.Point(160, 278);
            this.txtDisplayText5.Size = new System.Drawing.Size(200, 21);
            this.txtDisplayText5.Name = "txtDisplayText5";
            this.txtDisplayText5.TabIndex = 18;
            // 
            // chkPrivacy
            // 
            this.chkPrivacy.AutoSize = true;
            this.chkPrivacy.Location = new System.Drawing.Point(15, 15);
            this.chkPrivacy.Text = "隐私保护";
            this.chkPrivacy.UseVisualStyleBackColor = true;
            this.chkPrivacy.CheckedChanged += new System.EventHandler(this.chkPrivacy_CheckedChanged);
            this.chkPrivacy.Name = "chkPrivacy";
            this.chkPrivacy.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 47);
            this.label9.Text = "起始位置";
            this.label9.Name = "label9";
            this.label9.TabIndex = 1;
            // 
            // txtPrivacyStartPosition
            // 
            this.txtPrivacyStartPosition.Location = new System.Drawing.Point(90, 43);
            this.txtPrivacyStartPosition.Size = new System.Drawing.Size(60, 21);
            this.txtPrivacyStartPosition.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
            this.txtPrivacyStartPosition.Text = "0";
            this.txtPrivacyStartPosition.Name = "txtPrivacyStartPosition";
            this.txtPrivacyStartPosition.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(170, 47);
            this.label10.Text = "隐藏位数";
            this.label10.Name = "label10";
            this.label10.TabIndex = 3;
            // 
            // txtPrivacyCounts
            // 
            this.txtPrivacyCounts.Location = new System.Drawing.Point(245, 43);
            this.txtPrivacyCounts.Size = new System.Drawing.Size(60, 21);
            this.txtPrivacyCounts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDigitKeyPress);
            this.txtPrivacyCounts.Text = "0";
            this.txtPrivacyCounts.Name = "txtPrivacyCounts";
            this.txtPrivacyCounts.TabIndex = 4;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(325, 47);
            this.label11.Text = "替换字符";
            this.label11.Name = "label11";
            this.label11.TabIndex = 5;
            // 
            // txtPrivacyChar
            // 
            this.txtPrivacyChar.Location = new System.Drawing.Point(400, 43);
            this.txtPrivacyChar.Size = new System.Drawing.Size(40, 21);
            this.txtPrivacyChar.MaxLength = 1;
            this.txtPrivacyChar.Text = "*";
            this.txtPrivacyChar.Name = "txtPrivacyChar";
            this.txtPrivacyChar.TabIndex = 6;
            // 
            // chkPhotoDraw
            // 
            this.chkPhotoDraw.AutoSize = true;
            this.chkPhotoDraw.Location = new System.Drawing.Point(15, 85);
            this.chkPhotoDraw.Text = "照片抽奖";
            this.chkPhotoDraw.UseVisualStyleBackColor = true;
            this.chkPhotoDraw.CheckedChanged += new System.EventHandler(this.chkPhotoDraw_CheckedChanged);
            this.chkPhotoDraw.Name = "chkPhotoDraw";
            this.chkPhotoDraw.TabIndex = 7;
            // 
            // grpPhotoSettings
            // 
            this.grpPhotoSettings.Controls.Add(this.label12);
            this.grpPhotoSettings.Controls.Add(this.nudPhotoWidth);
            this.grpPhotoSettings.Controls.Add(this.label13);
            this.grpPhotoSettings.Controls.Add(this.nudPhotoHeight);
            this.grpPhotoSettings.Controls.Add(this.label14);
            this.grpPhotoSettings.Controls.Add(this.cboPhotoSizeMode);
            this.grpPhotoSettings.Controls.Add(this.chkPhotoEnable);
            this.grpPhotoSettings.Controls.Add(this.label15);
            this.grpPhotoSettings.Controls.Add(this.nudPhotoDrawTime);
            this.grpPhotoSettings.Controls.Add(this.chkPhotoMinWidth);
            this.grpPhotoSettings.Controls.Add(this.nudPhotoMinWidth);
            this.grpPhotoSettings.Location = new System.Drawing.Point(15, 110);
            this.grpPhotoSettings.Size = new System.Drawing.Size(560, 180);
            this.grpPhotoSettings.Text = "照片设置";
            this.grpPhotoSettings.Name = "grpPhotoSettings";
            this.grpPhotoSettings.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 29);
            this.label12.Text = "宽度";
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            // 
            // nudPhotoWidth
            // 
            this.nudPhotoWidth.Location = new System.Drawing.Point(90, 25);
            this.nudPhotoWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudPhotoWidth.Size = new System.Drawing.Size(80, 21);
            this.nudPhotoWidth.Value = new decimal(new int[] { 120, 0, 0, 0 });
            this.nudPhotoWidth.Name = "nudPhotoWidth";
            this.nudPhotoWidth.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(200, 29);
            this.label13.Text = "高度";
            this.label13.Name = "label13";
            this.label13.TabIndex = 2;
            // 
            // nudPhotoHeight
            // 
            this.nudPhotoHeight.Location = new System.Drawing.Point(275, 25);
            this.nudPhotoHeight.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudPhotoHeight.Size = new System.Drawing.Size(80, 21);
            this.nudPhotoHeight.Value = new decimal(new int[] { 150, 0, 0, 0 });
            this.nudPhotoHeight.Name = "nudPhotoHeight";
            this.nudPhotoHeight.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 62);
            this.label14.Text = "显示方式";
            this.label14.Name = "label14";
            this.label14.TabIndex = 4;
            // 
            // cboPhotoSizeMode
            // 
            this.cboPhotoSizeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPhotoSizeMode.FormattingEnabled = true;
            this.cboPhotoSizeMode.Location = new System.Drawing.Point(90, 58);
            this.cboPhotoSizeMode.Size = new System.Drawing.Size(150, 20);
            this.cboPhotoSizeMode.Name = "cboPhotoSizeMode";
            this.cboPhotoSizeMode.TabIndex = 5;
            // 
            // chkPhotoEnable
            // 
            this.chkPhotoEnable.AutoSize = true;
            this.chkPhotoEnable.Location = new System.Drawing.Point(275, 58);
            this.chkPhotoEnable.Text = "启用";
            this.chkPhotoEnable.UseVisualStyleBackColor = true;
            this.chkPhotoEnable.Name = "chkPhotoEnable";
            this.chkPhotoEnable.TabIndex = 6;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 95);
            this.label15.Text = "抽奖时间";
            this.label15.Name = "label15";
            this.label15.TabIndex = 7;
            // 
            // nudPhotoDrawTime
            // 
            this.nudPhotoDrawTime.Location = new System.Drawing.Point(90, 91);
            this.nudPhotoDrawTime.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudPhotoDrawTime.Size = new System.Drawing.Size(80, 21);
            this.nudPhotoDrawTime.DecimalPlaces = 1;
            this.nudPhotoDrawTime.Name = "nudPhotoDrawTime";
            this.nudPhotoDrawTime.TabIndex = 8;
            // 
            // chkPhotoMinWidth
            // 
            this.chkPhotoMinWidth.AutoSize = true;
            this.chkPhotoMinWidth.Location = new System.Drawing.Point(15, 126);
            this.chkPhotoMinWidth.Text = "最小宽度";
            this.chkPhotoMinWidth.UseVisualStyleBackColor = true;
            this.chkPhotoMinWidth.CheckedChanged += new System.EventHandler(this.chkPhotoMinWidth_CheckedChanged);
            this.chkPhotoMinWidth.Name = "chkPhotoMinWidth";
            this.chkPhotoMinWidth.TabIndex = 9;
            // 
            // nudPhotoMinWidth
            // 
            this.nudPhotoMinWidth.Location = new System.Drawing.Point(110, 124);
            this.nudPhotoMinWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            this.nudPhotoMinWidth.Size = new System.Drawing.Size(80, 21);
            this.nudPhotoMinWidth.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudPhotoMinWidth.Name = "nudPhotoMinWidth";
            this.nudPhotoMinWidth.TabIndex = 10;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(15, 19);
            this.label16.Text = "图片1";
            this.label16.Name = "label16";
            this.label16.TabIndex = 0;
            // 
            // cboImage1
            // 
            this.cboImage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImage1.FormattingEnabled = true;
            this.cboImage1.Location = new System.Drawing.Point(90, 15);
            this.cboImage1.Size = new System.Drawing.Size(250, 20);
            this.cboImage1.SelectedIndexChanged += new System.EventHandler(this.FirstListSelection_Changed);
            this.cboImage1.Name = "cboImage1";
            this.cboImage1.TabIndex = 1;
            // 
            // btnAddImage1
            // 
            this.btnAddImage1.Location = new System.Drawing.Point(350, 14);
            this.btnAddImage1.Size = new System.Drawing.Size(75, 23);
            this.btnAddImage1.Text = "添加...";
            this.btnAddImage1.UseVisualStyleBackColor = true;
            this.btnAddImage1.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28976);
            this.btnAddImage1.Click += new System.EventHandler(this.AddImageButton_Click);
            this.btnAddImage1.TabIndex = 2;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(15, 47);
            this.label17.Text = "图片2";
            this.label17.Name = "label17";
            this.label17.TabIndex = 3;
            // 
            // cboImage2
            // 
            this.cboImage2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImage2.FormattingEnabled = true;
            this.cboImage2.Location = new System.Drawing.Point(90, 43);
            this.cboImage2.Size = new System.Drawing.Size(250, 20);
            this.cboImage2.SelectedIndexChanged += new System.EventHandler(this.SecondListSelection_Changed);
            this.cboImage2.Name = "cboImage2";
            this.cboImage2.TabIndex = 4;
            // 
            // btnAddImage2
            // 
            this.btnAddImage2.Location = new System.Drawing.Point(350, 42);
            this.btnAddImage2.Size = new System.Drawing.Size(75, 23);
            this.btnAddImage2.Text = "添加...";
            this.btnAddImage2.UseVisualStyleBackColor = true;
            this.btnAddImage2.Click += new System.EventHandler(this.AddImageButton_Click);
            this.btnAddImage2.Name = "btnAddImage2";
            this.btnAddImage2.TabIndex = 5;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(15, 75);
            this.label18.Text = "背景音乐";
            this.label18.Name = "label18";
            this.label18.TabIndex = 6;
            // 
            // cboBackgroundMusic
            // 
            this.cboBackgroundMusic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBackgroundMusic.FormattingEnabled = true;
            this.cboBackgroundMusic.Location = new System.Drawing.Point(90, 71);
            this.cboBackgroundMusic.Size = new System.Drawing.Size(250, 20);
            this.cboBackgroundMusic.SelectedIndexChanged += new System.EventHandler(this.BackgroundMusicSelection_Changed);
            this.cboBackgroundMusic.Name = "cboBackgroundMusic";
            this.cboBackgroundMusic.TabIndex = 7;
            // 
            // btnAddMusic
            // 
            this.btnAddMusic.Location = new System.Drawing.Point(350, 70);
            this.btnAddMusic.Size = new System.Drawing.Size(75, 23);
            this.btnAddMusic.Text = "添加...";
            this.btnAddMusic.UseVisualStyleBackColor = true;
            this.btnAddMusic.Click += new System.EventHandler(this.AddBackgroundMusicButton_Click);
            this.btnAddMusic.Name = "btnAddMusic";
            this.btnAddMusic.TabIndex = 8;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 103);
            this.label19.Text = "声音1";
            this.label19.Name = "label19";
            this.label19.TabIndex = 9;
            // 
            // cboSound1
            // 
            this.cboSound1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSound1.FormattingEnabled = true;
            this.cboSound1.Location = new System.Drawing.Point(90, 99);
            this.cboSound1.Size = new System.Drawing.Size(250, 20);
            this.cboSound1.Name = "cboSound1";
            this.cboSound1.TabIndex = 10;
            // 
            // btnAddSound1
            // 
            this.btnAddSound1.Location = new System.Drawing.Point(350, 98);
            this.btnAddSound1.Size = new System.Drawing.Size(75, 23);
            this.btnAddSound1.Text = "添加...";
            this.btnAddSound1.UseVisualStyleBackColor = true;
            this.btnAddSound1.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29068);
            this.btnAddSound1.Click += new System.EventHandler(this.AddSoundButton_Click);
            this.btnAddSound1.TabIndex = 11;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(15, 131);
            this.label20.Text = "声音2";
            this.label20.Name = "label20";
            this.label20.TabIndex = 12;
            // 
            // cboSound2
            // 
            this.cboSound2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSound2.FormattingEnabled = true;
            this.cboSound2.Location = new System.Drawing.Point(90, 127);
            this.cboSound2.Size = new System.Drawing.Size(250, 20);
            this.cboSound2.Name = "cboSound2";
            this.cboSound2.TabIndex = 13;
            // 
            // btnAddSound2
            // 
            this.btnAddSound2.Location = new System.Drawing.Point(350, 126);
            this.btnAddSound2.Size = new System.Drawing.Size(75, 23);
            this.btnAddSound2.Text = "添加...";
            this.btnAddSound2.UseVisualStyleBackColor = true;
            this.btnAddSound2.Click += new System.EventHandler(this.AddSoundButton_Click);
            this.btnAddSound2.Name = "btnAddSound2";
            this.btnAddSound2.TabIndex = 14;
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(435, 14);
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Enabled = false;
            this.btnStop.Click += new System.EventHandler(this.StopButton_Click);
            this.btnStop.Name = "btnStop";
            this.btnStop.TabIndex = 15;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(15, 164);
            this.label21.Text = "颜色";
            this.label21.Name = "label21";
            this.label21.TabIndex = 16;
            // 
            // lblColor
            // 
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Location = new System.Drawing.Point(90, 160);
            this.lblColor.Size = new System.Drawing.Size(60, 21);
            this.lblColor.Name = "lblColor";
            this.lblColor.TabIndex = 17;
            // 
            // btnColor
            // 
            this.btnColor.Location = new System.Drawing.Point(160, 159);
            this.btnColor.Size = new System.Drawing.Size(75, 23);
            this.btnColor.Text = "选择...";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.ColorButton_Click);
            this.btnColor.Name = "btnColor";
            this.btnColor.TabIndex = 18;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(15, 194);
            this.label22.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130);
            this.label22.Name = "label22";
            this.label22.TabIndex = 19;
            // 
            // lblFont
            // 
            this.lblFont.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFont.Location = new System.Drawing.Point(90, 190);
            this.lblFont.Size = new System.Drawing.Size(250, 21);
            this.lblFont.Name = "lblFont";
            this.lblFont.TabIndex = 20;
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(350, 189);
            this.btnFont.Size = new System.Drawing.Size(75, 23);
            this.btnFont.Text = "选择...";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            this.btnFont.Name = "btnFont";
            this.btnFont.TabIndex = 21;
            // 
            // chkFolderPathEnabled
            // 
            this.chkFolderPathEnabled.AutoSize = true;
            this.chkFolderPathEnabled.Location = new System.Drawing.Point(15, 225);
            this.chkFolderPathEnabled.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29262);
            this.chkFolderPathEnabled.UseVisualStyleBackColor = true;
            this.chkFolderPathEnabled.CheckedChanged += new System.EventHandler(this.OnFolderPathEnabledChanged);
            this.chkFolderPathEnabled.Name = "chkFolderPathEnabled";
            this.chkFolderPathEnabled.TabIndex = 22;
            // 
            // folderPathBox
            // 
            this.folderPathBox.Location = new System.Drawing.Point(90, 223);
            this.folderPathBox.Size = new System.Drawing.Size(250, 21);
            this.folderPathBox.Name = "folderPathBox";
            this.folderPathBox.TabIndex = 23;
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(350, 222);
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.Text = "浏览...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.OnBrowseFolderClick);
            this.browseButton.Name = "browseButton";
            this.browseButton.TabIndex = 24;
            // 
            // chkOtherOption
            // 
            this.chkOtherOption.AutoSize = true;
            this.chkOtherOption.Location = new System.Drawing.Point(15, 258);
            this.chkOtherOption.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29262);
            this.chkOtherOption.UseVisualStyleBackColor = true;
            this.chkOtherOption.Name = "chkOtherOption";
            this.chkOtherOption.TabIndex = 25;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 290);
            this.label23.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29310);
            this.label23.Name = "label23";
            this.label23.TabIndex = 26;
            // 
            // txtOtherOption
            // 
            this.txtOtherOption.Location = new System.Drawing.Point(90, 284);
            this.txtOtherOption.Size = new System.Drawing.Size(250, 21);
            this.txtOtherOption.Name = "txtOtherOption";
            this.txtOtherOption.TabIndex = 27;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(15, 19);
            this.label24.Text = "开始抽奖";
            this.label24.Name = "label24";
            this.label24.TabIndex = 0;
            // 
            // cboStartDrawKey
            // 
            this.cboStartDrawKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStartDrawKey.FormattingEnabled = true;
            this.cboStartDrawKey.Location = new System.Drawing.Point(125, 15);
            this.cboStartDrawKey.Size = new System.Drawing.Size(150, 20);
            this.cboStartDrawKey.Name = "cboStartDrawKey";
            this.cboStartDrawKey.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(305, 19);
            this.label25.Text = "停止抽奖";
            this.label25.Name = "label25";
            this.label25.TabIndex = 2;
            // 
            // cboStopDrawKey
            // 
            this.cboStopDrawKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStopDrawKey.FormattingEnabled = true;
            this.cboStopDrawKey.Location = new System.Drawing.Point(415, 15);
            this.cboStopDrawKey.Size = new System.Drawing.Size(150, 20);
            this.cboStopDrawKey.Name = "cboStopDrawKey";
            this.cboStopDrawKey.TabIndex = 3;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 49);
            this.label26.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30572);
            this.label26.Name = "label26";
            this.label26.TabIndex = 4;
            // 
            // cboShortKey1
            // 
            this.cboShortKey1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey1.FormattingEnabled = true;
            this.cboShortKey1.Location = new System.Drawing.Point(125, 45);
            this.cboShortKey1.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey1.Name = "cboShortKey1";
            this.cboShortKey1.TabIndex = 5;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(305, 49);
            this.label27.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30592);
            this.label27.Name = "label27";
            this.label27.TabIndex = 6;
            // 
            // cboShortKey2
            // 
            this.cboShortKey2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey2.FormattingEnabled = true;
            this.cboShortKey2.Location = new System.Drawing.Point(415, 45);
            this.cboShortKey2.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey2.Name = "cboShortKey2";
            this.cboShortKey2.TabIndex = 7;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(15, 79);
            this.label28.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30608);
            this.label28.Name = "label28";
            this.label28.TabIndex = 8;
            // 
            // cboShortKey3
            // 
            this.cboShortKey3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey3.FormattingEnabled = true;
            this.cboShortKey3.Location = new System.Drawing.Point(125, 75);
            this.cboShortKey3.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey3.Name = "cboShortKey3";
            this.cboShortKey3.TabIndex = 9;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(305, 79);
            this.label29.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30624);
            this.label29.Name = "label29";
            this.label29.TabIndex = 10;
            // 
            // cboShortKey4
            // 
            this.cboShortKey4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey4.FormattingEnabled = true;
            this.cboShortKey4.Location = new System.Drawing.Point(415, 75);
            this.cboShortKey4.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey4.Name = "cboShortKey4";
            this.cboShortKey4.TabIndex = 11;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 109);
            this.label30.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30638);
            this.label30.Name = "label30";
            this.label30.TabIndex = 12;
            // 
            // cboShortKey5
            // 
            this.cboShortKey5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey5.FormattingEnabled = true;
            this.cboShortKey5.Location = new System.Drawing.Point(125, 105);
            this.cboShortKey5.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey5.Name = "cboShortKey5";
            this.cboShortKey5.TabIndex = 13;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(305, 109);
            this.label31.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30654);
            this.label31.Name = "label31";
            this.label31.TabIndex = 14;
            // 
            // cboShortKey6
            // 
            this.cboShortKey6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey6.FormattingEnabled = true;
            this.cboShortKey6.Location = new System.Drawing.Point(415, 105);
            this.cboShortKey6.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey6.Name = "cboShortKey6";
            this.cboShortKey6.TabIndex = 15;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 139);
            this.label32.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30678);
            this.label32.Name = "label32";
            this.label32.TabIndex = 16;
            // 
            // cboShortKey7
            // 
            this.cboShortKey7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey7.FormattingEnabled = true;
            this.cboShortKey7.Location = new System.Drawing.Point(125, 135);
            this.cboShortKey7.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey7.Name = "cboShortKey7";
            this.cboShortKey7.TabIndex = 17;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(305, 139);
            this.label33.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30696);
            this.label33.Name = "label33";
            this.label33.TabIndex = 18;
            // 
            // cboShortKey8
            // 
            this.cboShortKey8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey8.FormattingEnabled = true;
            this.cboShortKey8.Location = new System.Drawing.Point(415, 135);
            this.cboShortKey8.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey8.Name = "cboShortKey8";
            this.cboShortKey8.TabIndex = 19;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(15, 169);
            this.label34.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30714);
            this.label34.Name = "label34";
            this.label34.TabIndex = 20;
            // 
            // cboShortKey9
            // 
            this.cboShortKey9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey9.FormattingEnabled = true;
            this.cboShortKey9.Location = new System.Drawing.Point(125, 165);
            this.cboShortKey9.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey9.Name = "cboShortKey9";
            this.cboShortKey9.TabIndex = 21;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(305, 169);
            this.label35.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30742);
            this.label35.Name = "label35";
            this.label35.TabIndex = 22;
            // 
            // cboShortKey10
            // 
            this.cboShortKey10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboShortKey10.FormattingEnabled = true;
            this.cboShortKey10.Location = new System.Drawing.Point(415, 165);
            this.cboShortKey10.Size = new System.Drawing.Size(150, 20);
            this.cboShortKey10.Name = "cboShortKey10";
            this.cboShortKey10.TabIndex = 23;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(15, 24);
            this.label36.Text = "管理员密码";
            this.label36.Name = "label36";
            this.label36.TabIndex = 0;
            // 
            // txtAdminPwd
            // 
            this.txtAdminPwd.Location = new System.Drawing.Point(130, 20);
            this.txtAdminPwd.Size = new System.Drawing.Size(180, 21);
            this.txtAdminPwd.MaxLength = 25;
            this.txtAdminPwd.PasswordChar = '*';
            this.txtAdminPwd.TextChanged += new System.EventHandler(this.OnAdminPwdTextChanged);
            this.txtAdminPwd.Leave += new System.EventHandler(this.OnAdminPwdLeave);
            this.txtAdminPwd.Name = "txtAdminPwd";
            this.txtAdminPwd.TabIndex = 1;
            // 
            // chkUserPwdEnabled
            // 
            this.chkUserPwdEnabled.AutoSize = true;
            this.chkUserPwdEnabled.Location = new System.Drawing.Point(15, 55);
            this.chkUserPwdEnabled.Text = "启用普通用户密码";
            this.chkUserPwdEnabled.UseVisualStyleBackColor = true;
            this.chkUserPwdEnabled.CheckedChanged += new System.EventHandler(this.OnUserPwdEnabledChanged);
            this.chkUserPwdEnabled.Name = "chkUserPwdEnabled";
            this.chkUserPwdEnabled.TabIndex = 2;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(15, 89);
            this.label37.Text = "普通用户密码";
            this.label37.Name = "label37";
            this.label37.TabIndex = 3;
            // 
            // txtUserPwd
            // 
            this.txtUserPwd.Location = new System.Drawing.Point(130, 85);
            this.txtUserPwd.Size = new System.Drawing.Size(180, 21);
            this.txtUserPwd.MaxLength = 25;
            this.txtUserPwd.PasswordChar = '*';
            this.txtUserPwd.TextChanged += new System.EventHandler(this.OnUserPwdTextChanged);
            this.txtUserPwd.Leave += new System.EventHandler(this.OnUserPwdLeave);
            this.txtUserPwd.Name = "txtUserPwd";
            this.txtUserPwd.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(356, 418);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OnSaveButtonClick);
            this.btnOK.Name = "btnOK";
            this.btnOK.TabIndex = 1;
            // 
            // applyButton
            // 
            this.applyButton.Location = new System.Drawing.Point(437, 418);
            this.applyButton.Size = new System.Drawing.Size(75, 23);
            this.applyButton.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30870);
            this.applyButton.UseVisualStyleBackColor = true;
            this.applyButton.Click += new System.EventHandler(this.OnApplyClick);
            this.applyButton.Name = "applyButton";
            this.applyButton.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(518, 418);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "取消";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.TabIndex = 3;
            // 
            // frmSysOption
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(620, 450);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.applyButton);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.optionTabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSysOption";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "系统设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnFormKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.nudPhotoWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhotoHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhotoDrawTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPhotoMinWidth)).EndInit();
            this.optionTabs.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.generalTab.PerformLayout();
            this.displayTab.ResumeLayout(false);
            this.displayTab.PerformLayout();
            this.photoPrivacyTab.ResumeLayout(false);
            this.photoPrivacyTab.PerformLayout();
            this.pictureSoundTab.ResumeLayout(false);
            this.pictureSoundTab.PerformLayout();
            this.shortKeyTab.ResumeLayout(false);
            this.shortKeyTab.PerformLayout();
            this.passwordTab.ResumeLayout(false);
            this.passwordTab.PerformLayout();
            this.grpPhotoSettings.ResumeLayout(false);
            this.grpPhotoSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

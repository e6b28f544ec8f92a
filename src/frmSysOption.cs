/*
 * Loads the program's settings into an options dialog, lets them be edited, and writes them back.
 * InitOptions takes the shared settings document from MainConfigs.XmlDoc, fills the lists and
 * controls, brings dependent controls in line, and then clears isLoadingOptions. The three Save
 * methods copy control values into MainConfigs.Config and into XML nodes through XmlHelper. Each
 * returns false after showing a message if any step throws. Their writes reach the file only when
 * ReloadConfig runs with saveFile set; with reloadConfig also set, MainConfigs then reads that
 * file back. The main form is reached through frmMain.Instance, and the helpers at the end change
 * its window state and menus, clear its screen or bring it to the front.
 */
#pragma warning disable 1591

namespace LuckyDraw
{
    using LuckyDraw.Bll;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Xml;

    public partial class frmSysOption : Form
    {
        /// <summary>
        /// Taken from MainConfigs.XmlDoc in InitOptions. LoadControlValues reads nodes through this
        /// field, while the Save methods write through XmlHelper instead. If it is null or has no
        /// root element, LoadControlValues sets only the Config-backed controls.
        /// </summary>
        private XmlDocument configDocument;
        /// <summary>
        /// Starts true and is cleared only at the end of InitOptions, after every load step has
        /// run, so while it is true the controls are still being filled from the settings.
        /// </summary>
        private bool isLoadingOptions = true;
        private bool isAdminPwdTyped;
        private bool isUserPwdTyped;
        private System.ComponentModel.IContainer components;
        private Button saveButton;
        private Button cancelButton;
        private Label titleLabel;
        private Label pathLabel;
        private Label timeLabel;
        private Button browseButton2;
        private Button btnOK;
        private TextBox mainPathTextBox;
        private TextBox extraPathTextBox;
        private ComboBox themeComboBox;
        private ComboBox languageComboBox;
        private Button testButton;
        private TextBox nameTextBox;
        private TextBox titleTextBox;
        private Button chooseButton;
        private ComboBox modeComboBox;
        private Label statusLabel;
        private TabControl optionTabs;
        private TabPage generalTab;
        private TabPage displayTab;
        private TabPage pictureSoundTab;
        private CheckBox showTimerCheckBox;
        private CheckBox showNamesCheckBox;
        private CheckBox autoPlayCheckBox;
        private CheckBox autoSaveCheckBox;
        private CheckBox autoStartCheckBox;
        private CheckBox muteCheckBox;
        private GroupBox displayGroup;
        private CheckBox showLogoCheckBox;
        private CheckBox fullScreenCheckBox;
        private GroupBox prizeGroup;
        private TextBox prizeNameTextBox;
        private Label prizeNameLabel;
        private TextBox prizeCountTextBox;
        private Label prizeCountLabel;
        private CheckBox showCursorCheckBox;
        private CheckBox showCounterCheckBox;
        private GroupBox counterGroup;
        private TextBox counterTextBox;
        private Label counterLabel;
        private GroupBox optionsGroup;
        private CheckBox stretchCheckBox;
        private CheckBox rightMenuCheckBox;
        private Button previewButton;
        private Label speedLabel;
        private ComboBox speedComboBox;
        private Label fontLabel;
        private Label infoLabel;
        private GroupBox fontGroup;
        private TextBox fontNameTextBox;
        private TextBox fontSizeTextBox;
        private Label fontSizeLabel;
        private TextBox backColorTextBox;
        private TextBox foreColorTextBox;
        private Label backColorLabel;
        private Label foreColorLabel;
        private Label imageLabel;
        private Label soundLabel;
        private Label timeoutLabel;
        private Label delayLabel;
        private Button playButton;
        private ComboBox soundComboBox;
        private TabPage shortKeyTab;
        private Label fontNameLabel;
        private ComboBox fontComboBox;
        private Label modeLabel;
        private ComboBox styleComboBox;
        private GroupBox networkGroup;
        private GroupBox logGroup;
        private CheckBox enableLogCheckBox;
        private GroupBox backupGroup;
        private Label backupLabel;
        private GroupBox timerGroup;
        private Label timerLabel;
        private ComboBox timerComboBox;
        private ComboBox intervalComboBox;
        private ComboBox columnComboBox;
        private Label columnLabel;
        private ComboBox sortComboBox;
        private Label sortLabel;
        private Label scoreLabel;
        private ComboBox scoreComboBox;
        private Label roundLabel;
        private Label winnerLabel;
        private Label noteLabel;
        private Label hintLabel;
        private ComboBox hintComboBox;
        private Label descriptionLabel;
        private GroupBox exportGroup;
        private TextBox exportPathTextBox;
        private Label exportPathLabel;
        private Label exportNoteLabel;
        private Button exportButton;
        private Label exportStatusLabel;
        private CheckBox exportCheckBox;
        private ComboBox exportFormatComboBox;
        private Label exportFormatLabel;
        private GroupBox reportGroup;
        private CheckBox reportCheckBox;
        private Label reportLabel;
        private TextBox reportPathTextBox;
        private TextBox reportNameTextBox;
        private TextBox reportTitleTextBox;
        private CheckBox showHeaderCheckBox;
        private CheckBox showFooterCheckBox;
        private CheckBox showBorderCheckBox;
        private CheckBox showGridCheckBox;
        private ToolTip helpTip;
        private TabPage passwordTab;
        private GroupBox aboutGroup;
        private Label aboutLabel;
        private TextBox txtUserPwd;
        private TextBox txtAdminPwd;
        private Label copyrightLabel;
        private CheckBox chkUserPwdEnabled;
        private Button applyButton;
        private CheckBox showTipCheckBox;
        private CheckBox showHintCheckBox;
        private ComboBox aboutComboBox;
        private Label aboutVersionLabel;
        private CheckBox chkFolderPathEnabled;
        private GroupBox securityGroup;
        private Label passwordLabel;
        private Button browseButton;
        private TextBox folderPathBox;
        private GroupBox buttonGroup;
        private Button addButton;
        private Button deleteButton;
        private Button editButton;
        private Label buttonHintLabel;
        private Label buttonInfoLabel;
        private GroupBox numberGroup;
        private NumericUpDown maxCountNumeric;
        private NumericUpDown minCountNumeric;
        private NumericUpDown stepNumeric;
        private Label stepLabel;
        private CheckBox repeatCheckBox;
        private Label repeatLabel;
        private Label weightLabel;
        private ComboBox weightComboBox;
        private Label rangeLabel;
        private ComboBox rangeComboBox;
        private Label countLabel;
        private NumericUpDown countNumeric;
        private CheckBox shuffleCheckBox;
        private CheckBox skipCheckBox;
        private ComboBox skipComboBox;
        private Label skipLabel;
        private Label seedLabel;
        private ComboBox seedComboBox;
        private Label seedNoteLabel;

        /// <summary>
        /// Binds to mciSendString in winmm.dll, the Windows multimedia command interface. It runs a
        /// text command and can write a reply into the second argument, whose length is the third
        /// argument.
        /// </summary>
        [DllImport("winmm.dll")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive, int m_v1, int m_v2);

        /// <summary>
        /// Builds the controls only; settings are not loaded until InitOptions runs.
        /// </summary>
        public frmSysOption()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The Load...Lists calls run before the value loaders, and UpdateControlStates runs after
        /// every value is in place, so each dependent control follows the loaded state of its check
        /// box.
        /// </summary>
        private void InitOptions()
        {
            // LoadControlValues reads its nodes through this reference, so it has to be set before
            // that call.
            this.configDocument = LuckyDraw.Bll.MainConfigs.XmlDoc;
            this.LoadFileLists();
            this.LoadImageModeLists();
            this.LoadShortKeyLists();
            this.LoadUserInfo();
            this.LoadControlValues();
            this.LoadDrawAndOtherOptions();
            this.LoadShortKeys();
            // Runs while isLoadingOptions is still true.
            this.UpdateControlStates();
            // isLoadingOptions starts true and stays true through every loading step. It is cleared
            // only after all of them run. chkDisplayText4Enabled_CheckedChanged is then called
            // directly with null sender and event args, after the flag is cleared.
            this.isLoadingOptions = false;
            this.chkDisplayText4Enabled_CheckedChanged(null, null);
        }

        /// <summary>
        /// Sets five controls from MainConfigs.Config first, then reads more nodes only if the
        /// document has a root. Each check box state comes from the attribute named by checkedKey,
        /// read via ReadNodeValue. Any exception ends the remaining steps, for example a bool.Parse
        /// of a value other than True or False (case and surrounding spaces ignored). Controls set
        /// before the failure keep their new values.
        /// </summary>
        private void LoadControlValues()
        {
            try
            {
                // These come from Config alone and are set even when the document has no root.
                this.stretchCheckBox.Checked = LuckyDraw.Bll.MainConfigs.Config.Stretch;
                this.showHintCheckBox.Checked = LuckyDraw.Bll.MainConfigs.Config.ShowHint;
                this.fullScreenCheckBox.Checked = LuckyDraw.Bll.MainConfigs.Config.FullScreen;
                this.infoLabel.Text = LuckyDraw.Bll.MainConfigs.Config.InfoText;
                // For example, a Counter of 12 shows "12"; SaveBasicOptions turns it back into a
                // number with int.Parse.
                this.counterTextBox.Text = LuckyDraw.Bll.MainConfigs.Config.Counter.ToString();
                // With no root element there is nothing to look up, so the method returns after
                // the Config-backed controls.
                if (this.configDocument == null || this.configDocument.DocumentElement == null)
                {
                    return;
                }
                // Each node below keeps its check state in the attribute with this key.
                // SaveBasicOptions uses the same key, so each load step and its save step touch
                // the same attribute.
                string checkedKey = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1274);
                XmlNode optionNode = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1690));
                string value = ReadNodeValue(optionNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28246));
                // When ReadNodeValue returns null, the box takes Config.ShowCursor; otherwise the
                // stored text wins. For example, a stored "False" unchecks the box even if
                // Config.ShowCursor is true.
                this.showCursorCheckBox.Checked = (value == null) ? LuckyDraw.Bll.MainConfigs.Config.ShowCursor : bool.Parse(value);
                value = ReadNodeValue(optionNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28262));
                // Same fallback for the right-menu box, read from another attribute of the same
                // node.
                this.rightMenuCheckBox.Checked = (value == null) ? LuckyDraw.Bll.MainConfigs.Config.RightMenu : bool.Parse(value);
                optionNode = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28284));
                // From here on a missing node leaves its check box unchanged.
                if (optionNode != null)
                {
                    value = ReadNodeValue(optionNode, checkedKey);
                    // When the node exists but yields no value, the box is unchecked; unlike the
                    // two boxes above, there is no Config fallback.
                    this.showLogoCheckBox.Checked = value != null && bool.Parse(value);
                }
                // This group's two option nodes are looked up relative to the group node, not to
                // the root.
                XmlNode groupNode = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1522));
                if (groupNode != null)
                {
                    optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11722));
                    if (optionNode != null)
                    {
                        value = ReadNodeValue(optionNode, checkedKey);
                        this.showTimerCheckBox.Checked = value != null && bool.Parse(value);
                    }
                    optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11742));
                    if (optionNode != null)
                    {
                        value = ReadNodeValue(optionNode, checkedKey);
                        this.showTipCheckBox.Checked = value != null && bool.Parse(value);
                    }
                }
                // The last group holds the path and text nodes. If it is missing, the method
                // returns early, and those text boxes and the remaining check boxes stay as they
                // were.
                groupNode = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1072));
                if (groupNode == null)
                {
                    return;
                }
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9040));
                if (optionNode != null)
                {
                    // Each of these four nodes carries two values: the text shown in a text box,
                    // taken from the inner text, and a check state in the checkedKey attribute.
                    this.mainPathTextBox.Text = optionNode.InnerText;
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.showHeaderCheckBox.Checked = value != null && bool.Parse(value);
                }
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9102));
                if (optionNode != null)
                {
                    this.extraPathTextBox.Text = optionNode.InnerText;
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.showFooterCheckBox.Checked = value != null && bool.Parse(value);
                }
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11016));
                if (optionNode != null)
                {
                    this.nameTextBox.Text = optionNode.InnerText;
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.showGridCheckBox.Checked = value != null && bool.Parse(value);
                }
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11050));
                if (optionNode != null)
                {
                    this.titleTextBox.Text = optionNode.InnerText;
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.showBorderCheckBox.Checked = value != null && bool.Parse(value);
                }
                // The remaining five nodes carry only a check state.
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9156));
                if (optionNode != null)
                {
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.showNamesCheckBox.Checked = value != null && bool.Parse(value);
                }
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9012));
                if (optionNode != null)
                {
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.autoSaveCheckBox.Checked = value != null && bool.Parse(value);
                }
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(906));
                if (optionNode != null)
                {
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.autoStartCheckBox.Checked = value != null && bool.Parse(value);
                }
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(936));
                if (optionNode != null)
                {
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.autoPlayCheckBox.Checked = value != null && bool.Parse(value);
                }
                optionNode = groupNode.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(968));
                if (optionNode != null)
                {
                    value = ReadNodeValue(optionNode, checkedKey);
                    this.muteCheckBox.Checked = value != null && bool.Parse(value);
                }
            }
            catch (Exception exception)
            {
                // Failures are reported in one message box and the method returns normally, so
                // InitOptions goes on with its later steps.
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28308) + exception.Message);
            }
        }

        /// <summary>
        /// Keeps the controls that hang on a check box in step with it after loading.
        /// </summary>
        private void UpdateControlStates()
        {
            // Each handler is called with null sender and null event args, so any change to these
            // handlers has to keep working without them.
            this.chkDisplayText5Enabled_CheckedChanged(null, null);
            this.chkPrivacy_CheckedChanged(null, null);
            this.chkPhotoDraw_CheckedChanged(null, null);
            this.chkPhotoMinWidth_CheckedChanged(null, null);
            this.OnUserPwdEnabledChanged(null, null);
            this.OnFolderPathEnabledChanged(null, null);
        }

        /// <summary>
        /// Writes back what LoadControlValues shows: the Config values into MainConfigs.Config (and,
        /// where MainConfigs reads them from the file, into its config node), the others under the
        /// same nodes and names that LoadControlValues reads.
        /// </summary>
        private bool SaveBasicOptions()
        {
            // Config fields are set first, then the XML. If the counter text fails to parse,
            // Stretch, ShowHint and FullScreen are already changed in Config, nothing else is, and
            // the method returns false.
            try
            {
                LuckyDraw.Bll.MainConfigs.Config.Stretch = this.stretchCheckBox.Checked;
                LuckyDraw.Bll.MainConfigs.Config.ShowHint = this.showHintCheckBox.Checked;
                LuckyDraw.Bll.MainConfigs.Config.FullScreen = this.fullScreenCheckBox.Checked;
                // The text must be a whole number within Int32 range. "12" gives 12, while "",
                // "1.5" or a value past 2147483647 throws and ends the save here.
                LuckyDraw.Bll.MainConfigs.Config.Counter = int.Parse(this.counterTextBox.Text);
                LuckyDraw.Bll.MainConfigs.Config.ShowCursor = this.showCursorCheckBox.Checked;
                LuckyDraw.Bll.MainConfigs.Config.RightMenu = this.rightMenuCheckBox.Checked;
                // Stretch, ShowHint and Counter go only into Config; FullScreen, ShowCursor and
                // RightMenu are also written as attributes of this node, using the values just
                // stored in Config.
                XmlNode node = XmlHelper.GetOrAddNode(MainConfigs.rootName);
                XmlHelper.SetAttribute(node, "FullScreen", MainConfigs.Config.FullScreen);
                XmlHelper.SetAttribute(node, "ShowCursor", MainConfigs.Config.ShowCursor);
                XmlHelper.SetAttribute(node, "RightMenu", MainConfigs.Config.RightMenu);

                // Same key as in LoadControlValues, so each saved state is read back by the
                // matching load step.
                string checkedKey = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1274);
                // Node ids here match those in LoadControlValues one for one. A new setting has to
                // be added in both methods with the same ids, or it will be saved but never shown,
                // or shown but never saved.
                node = XmlHelper.GetOrAddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28284));
                XmlHelper.SetAttribute(node, checkedKey, this.showLogoCheckBox.Checked);
                XmlNode groupNode = XmlHelper.GetOrAddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1522));
                XmlHelper.SetAttribute(XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11722)), checkedKey, this.showTimerCheckBox.Checked);
                XmlHelper.SetAttribute(XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11742)), checkedKey, this.showTipCheckBox.Checked);

                groupNode = XmlHelper.GetOrAddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1072));
                node = XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9040));
                // Each of these four nodes gets a text box value and a check state, the same pair
                // that LoadControlValues reads from it.
                XmlHelper.SetAttribute(node, string.Empty, this.mainPathTextBox.Text);
                XmlHelper.SetAttribute(node, checkedKey, this.showHeaderCheckBox.Checked);
                node = XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9102));
                XmlHelper.SetAttribute(node, string.Empty, this.extraPathTextBox.Text);
                XmlHelper.SetAttribute(node, checkedKey, this.showFooterCheckBox.Checked);
                node = XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11016));
                XmlHelper.SetAttribute(node, string.Empty, this.nameTextBox.Text);
                XmlHelper.SetAttribute(node, checkedKey, this.showGridCheckBox.Checked);
                node = XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11050));
                XmlHelper.SetAttribute(node, string.Empty, this.titleTextBox.Text);
                XmlHelper.SetAttribute(node, checkedKey, this.showBorderCheckBox.Checked);
                // The last five nodes receive only a check state.
                XmlHelper.SetAttribute(XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9156)), checkedKey, this.showNamesCheckBox.Checked);
                XmlHelper.SetAttribute(XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9012)), checkedKey, this.autoSaveCheckBox.Checked);
                XmlHelper.SetAttribute(XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(906)), checkedKey, this.autoStartCheckBox.Checked);
                XmlHelper.SetAttribute(XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(936)), checkedKey, this.autoPlayCheckBox.Checked);
                XmlHelper.SetAttribute(XmlHelper.GetOrAddNode(groupNode, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(968)), checkedKey, this.muteCheckBox.Checked);
                // Nothing reaches the file here; that takes ReloadConfig with saveFile set.
                return true;
            }
            catch (Exception exception)
            {
                // There is no rollback: writes made before the exception stay in Config and in the
                // document.
                MessageBox.Show("保存基本设置时出错：" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes back what LoadDrawAndOtherOptions shows: its node's values under the names it
        /// reads, the privacy and photo settings into MainConfigs.Config and the PrivacySet and
        /// Photo nodes that MainConfigs reads.
        /// </summary>
        private bool SaveDrawOptions()
        {
            try
            {
                // Six text box values are stored exactly as typed, with no parsing, so the number
                // and interval fields are not checked here; the seventh value is a check state.
                XmlNode node = XmlHelper.GetOrAddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1568));
                // The attribute id 29168 also appears in SaveOtherOptions, there on a different
                // node.
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29168), this.txtDisplayText1.Text);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1612), this.txtDisplayNumber1.Text);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1638), this.txtDisplayNumber2.Text);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29186), this.txtDisplayText2.Text);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29206), this.txtDisplayText3.Text);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28458), this.txtDisplayInterval.Text);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29226), this.chkDisplayOption.Checked);

                MainConfigs.Config.PrivacySet.Enabled = this.chkPrivacy.Checked;
                // Both values must parse as Int32. If either fails, Enabled is already changed and
                // the draw node is already written, and the method returns false.
                MainConfigs.Config.PrivacySet.StartPosition = int.Parse(this.txtPrivacyStartPosition.Text);
                MainConfigs.Config.PrivacySet.Counts = int.Parse(this.txtPrivacyCounts.Text);
                // Only the first character is kept and an empty box gives '*'; for example, "#x"
                // stores '#'.
                MainConfigs.Config.PrivacySet.PrivacyChar = this.txtPrivacyChar.Text.Length > 0 ? this.txtPrivacyChar.Text[0] : '*';
                // The attribute values are read back from Config, so the node holds exactly what
                // Config now holds, including the '*' default.
                node = XmlHelper.GetOrAddNode("PrivacySet");
                XmlHelper.SetAttribute(node, "Enbaled", MainConfigs.Config.PrivacySet.Enabled);
                XmlHelper.SetAttribute(node, "Position", MainConfigs.Config.PrivacySet.StartPosition);
                XmlHelper.SetAttribute(node, "Counts", MainConfigs.Config.PrivacySet.Counts);
                XmlHelper.SetAttribute(node, "Char", MainConfigs.Config.PrivacySet.PrivacyChar);

                MainConfigs.Config.IsPhotoDraw = this.chkPhotoDraw.Checked;
                // NumericUpDown values are decimals, and the cast to int drops any fraction, so
                // 120.7 becomes 120.
                MainConfigs.Config.PhotoInfo.Width = (int)this.nudPhotoWidth.Value;
                MainConfigs.Config.PhotoInfo.Height = (int)this.nudPhotoHeight.Value;
                // This one keeps its fraction, as a double.
                MainConfigs.Config.PhotoInfo.PhotoDrawToolTime = (double)this.nudPhotoDrawTime.Value;
                MainConfigs.Config.PhotoInfo.Enable = this.chkPhotoEnable.Checked;
                // The list has no selection when LoadDrawAndOtherOptions found no node to load from.
                if (this.cboPhotoSizeMode.SelectedItem != null)
                {
                    // Each item's Value is a string holding the enum's integer; for example, a
                    // Value of "2" gives (ImageSizeMode)2.
                    MainConfigs.Config.PhotoInfo.SizeMode = (ImageSizeMode)int.Parse(((ListItem)this.cboPhotoSizeMode.SelectedItem).Value);
                }
                MainConfigs.Config.PhotoInfo.MinWidthEnable = this.chkPhotoMinWidth.Checked;
                MainConfigs.Config.PhotoInfo.MinWidth = (int)this.nudPhotoMinWidth.Value;
                // Written even when nothing is selected, in which case the node gets the SizeMode
                // that Config already had.
                XmlHelper.SetAttribute(XmlHelper.GetOrAddNode("Photo"), "SizeMode", (int)MainConfigs.Config.PhotoInfo.SizeMode);
                // Called after every PhotoInfo field above is set, so it sees the new values.
                MainConfigs.SavePhotoInfo();
                return true;
            }
            catch (Exception exception)
            {
                MessageBox.Show("保存抽奖设置时出错：" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes back the two nodes that LoadDrawAndOtherOptions reads after its first one, under
        /// the same names. The font box shows the two values joined by the same separator.
        /// </summary>
        private bool SaveOtherOptions()
        {
            try
            {
                XmlNode node = XmlHelper.GetOrAddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29242));
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29262), this.chkFolderPathEnabled.Checked);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29168), this.folderPathBox.Text);
                // The font label is split at the first occurrence of this separator. With a label
                // of the form A, separator, B, separator, C, the first attribute gets A and the
                // second gets everything after the first separator. With no separator, the whole
                // text goes to the first attribute and the second gets an empty string.
                string separator = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(218);
                string font = this.lblFont.Text;
                int index = font.IndexOf(separator);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130), index < 0 ? font : font.Substring(0, index));
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150), index < 0 ? string.Empty : font.Substring(index + separator.Length));

                // A second node with its own check state, stored under the same attribute id,
                // 29262, as the folder node's state.
                node = XmlHelper.GetOrAddNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29288));
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29262), this.chkOtherOption.Checked);
                XmlHelper.SetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29310), this.txtOtherOption.Text);
                return true;
            }
            catch (Exception exception)
            {
                // If the second node's write fails, the folder node may already have been updated.
                MessageBox.Show("保存其他设置时出错：" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the settings document to its file, then has MainConfigs read it again, which
        /// also replaces MainConfigs.XmlDoc.
        /// </summary>
        private void ReloadConfig(bool saveFile, bool reloadConfig)
        {
            // The two flags act separately. When both are set, the file is written before it is
            // read, so the reload sees the values just saved.
            if (saveFile)
            {
                XmlHelper.Save();
            }
            if (reloadConfig)
            {
                // Config and XmlDoc are reached through the MainConfigs type, so a fresh instance
                // is enough to run the load. This form's configDocument still points at the
                // document it took in InitOptions.
                new MainConfigs().LoadConfigInfo();
            }
        }

        private Form GetMainForm()
        {
            // Returns the shared frmMain instance typed as Form; the helpers below cast it back to
            // frmMain.
            return frmMain.Instance;
        }

        /// <summary>
        /// Clears the main screen, marking the person and prize lists for reload as asked.
        /// </summary>
        private void RefreshMainForm(Form form, bool reloadPerson, bool reloadPrize)
        {
            ((frmMain)form).ClearScreen(reloadPerson, reloadPrize);
        }

        private bool ShouldApplyToMainForm()
        {
            // False once the main form has been disposed, so the main form can be left alone when
            // it no longer exists.
            return !this.GetMainForm().IsDisposed;
        }

        /// <summary>
        /// Puts the window settings of the options into effect on the main form.
        /// </summary>
        private void ApplyToMainForm(Form form)
        {
            // Passing any form other than frmMain throws InvalidCastException at this cast.
            frmMain main = (frmMain)form;
            main.SetWindowState(MainConfigs.Config.FullScreen);
            // Both menu flags are read from Config as last loaded or saved; RightMenu is the value
            // SaveBasicOptions stores.
            main.ShowFormMenu(MainConfigs.Config.MainMenuAutoHide, MainConfigs.Config.RightMenu);
        }

        /// <summary>
        /// Saves as the apply button does: the options stay open.
        /// </summary>
        private void ApplyOptions()
        {
            // applyButton is passed as the sender, so OnSaveButtonClick sees the same sender as
            // for a real click on that button.
            this.OnSaveButtonClick(this.applyButton, EventArgs.Empty);
        }

        private void RestoreMainFormState()
        {
            // Activate brings the main form to the front and gives it the focus.
            this.GetMainForm().Activate();
        }
    }
}

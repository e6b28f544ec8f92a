/*
 * Fills the system options form's controls from two sources: the XML document held in
 * configDocument and the MainConfigs.Config object. LoadImageModeLists fills two image mode combo
 * boxes with integer-coded items. LoadDrawAndOtherOptions then reads three child nodes of the
 * document root, followed by the privacy and photo settings, and writes each value into a text
 * box, check box, numeric box or combo box. A setting missing from the XML usually leaves its
 * control unchanged, while a parse failure stops loading and shows a message.
 */
namespace LuckyDraw
{
    using jAv4ubXurrLVv84n5x;
    using LuckyDraw;
    using LuckyDraw.Bll;
    using LuckyDraw.Model;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;

    public partial class frmSysOption : Form
    {
        /// <summary>
        /// Keeps the fourth display text box editable only while its check box is ticked. It runs
        /// on every check change, including changes made from code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void chkDisplayText4Enabled_CheckedChanged(object b, EventArgs e)
        {
            this.txtDisplayText4.Enabled = this.chkDisplayText4Enabled.Checked;
        }

        /// <summary>
        /// Each item pairs an integer code with a display string. The codes are not consecutive,
        /// and the second list orders them 0, 1, 3, 4, 2, so an item's position in a list does not
        /// equal its code.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadImageModeLists()
        {
            this.cboPhotoSizeMode.Items.Clear();
            this.cboPhotoSizeMode.Items.Add(new ListItem(1, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29100)));
            this.cboPhotoSizeMode.Items.Add(new ListItem(2, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29110)));
            this.cboPhotoSizeMode.Items.Add(new ListItem(4, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29118)));
            this.cboPhotoSizeMode.Items.Add(new ListItem(5, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29130)));
            this.cboImageDisplayMode.Text = 1.ToString();
            this.cboImageDisplayMode.Items.Clear();
            this.cboImageDisplayMode.Items.Add(new ListItem(0, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29148)));
            this.cboImageDisplayMode.Items.Add(new ListItem(1, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29100)));
            this.cboImageDisplayMode.Items.Add(new ListItem(3, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29156)));
            this.cboImageDisplayMode.Items.Add(new ListItem(4, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29118)));
            this.cboImageDisplayMode.Items.Add(new ListItem(2, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29110)));
            this.cboImageDisplayMode.Text = 2.ToString();
        }

        /// <summary>
        /// Returns early if the document, its root or the first child node is absent. In that case
        /// every control keeps its value, including the privacy and photo settings from
        /// MainConfigs, which are read after the XML.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDrawAndOtherOptions()
        {
            XmlNode node = null;
            try
            {
                if (this.configDocument == null)
                {
                    return;
                }
                if (this.configDocument.DocumentElement == null)
                {
                    return;
                }
                node = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1568));
                if (node == null)
                {
                    return;
                }

                string value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29168));
                // On a null result the control keeps what it already showed.
                this.txtDisplayText1.Text = value ?? this.txtDisplayText1.Text;
                value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1612));
                // The stored number is parsed as a double and truncated toward zero, so "12.9"
                // shows as 12 and "-3.5" as -3. A non-numeric value throws and ends loading
                // through the catch below.
                this.txtDisplayNumber1.Text = value != null ? ((int) double.Parse(value)).ToString() : this.txtDisplayNumber1.Text;
                value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1638));
                this.txtDisplayNumber2.Text = value != null ? ((int) double.Parse(value)).ToString() : this.txtDisplayNumber2.Text;
                value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29186));
                this.txtDisplayText2.Text = value ?? this.txtDisplayText2.Text;
                value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29206));
                this.txtDisplayText3.Text = value ?? this.txtDisplayText3.Text;
                value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(28458));
                this.txtDisplayInterval.Text = value ?? this.txtDisplayInterval.Text;
                value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29226));
                // bool.Parse accepts only "true" or "false", in any letter case. A value such as
                // "1" throws.
                this.chkDisplayOption.Checked = value == null ? this.chkDisplayOption.Checked : bool.Parse(value);

                // The second node is optional: if it is absent, its controls keep their values and
                // loading continues.
                node = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29242));
                if (node != null)
                {
                    value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29262));
                    this.chkFolderPathEnabled.Checked = value == null ? this.chkFolderPathEnabled.Checked : bool.Parse(value);
                    // This is the same key read for the first display text, but taken from this
                    // node.
                    value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29168));
                    this.folderPathBox.Text = value ?? this.folderPathBox.Text;
                    value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130));
                    // Unlike the other fields, a missing value here replaces the label with a
                    // fixed default instead of keeping its text. The next step appends a separator
                    // and a second value, also with a default, so the label is always rebuilt from
                    // both parts.
                    this.lblFont.Text = value ?? jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(2616);
                    value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150));
                    this.lblFont.Text = this.lblFont.Text + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(218) + (value ?? jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29280));
                }

                node = this.configDocument.DocumentElement.SelectSingleNode(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29288));
                if (node != null)
                {
                    value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29262));
                    this.chkOtherOption.Checked = value == null ? this.chkOtherOption.Checked : bool.Parse(value);
                    value = this.ReadNodeValue(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29310));
                    // A missing value clears this text box rather than keeping its contents.
                    this.txtOtherOption.Text = value ?? string.Empty;
                }

                // Privacy fields are copied only when privacy is enabled. When it is disabled, the
                // check box and text boxes keep their current contents instead of being reset.
                if (MainConfigs.Config.PrivacySet.Enabled)
                {
                    this.chkPrivacy.Checked = MainConfigs.Config.PrivacySet.Enabled;
                    this.txtPrivacyStartPosition.Text = MainConfigs.Config.PrivacySet.StartPosition.ToString();
                    this.txtPrivacyCounts.Text = MainConfigs.Config.PrivacySet.Counts.ToString();
                    this.txtPrivacyChar.Text = MainConfigs.Config.PrivacySet.PrivacyChar.ToString();
                }

                // Setting a NumericUpDown Value outside its Minimum and Maximum throws. That lands
                // in the catch and skips the photo settings that follow.
                this.nudPhotoWidth.Value = MainConfigs.Config.PhotoInfo.Width;
                this.nudPhotoDrawTime.Value = (decimal) MainConfigs.Config.PhotoInfo.PhotoDrawToolTime;
                this.chkPhotoEnable.Checked = MainConfigs.Config.PhotoInfo.Enable;
                this.nudPhotoHeight.Value = MainConfigs.Config.PhotoInfo.Height;
                // The enum size mode is passed as its integer code in text form, matching the
                // codes LoadImageModeLists gives the items. The second argument is "4".
                ComboBoxPro.SetSelected(this.cboPhotoSizeMode, ((int) MainConfigs.Config.PhotoInfo.SizeMode).ToString(), 4.ToString());
                this.chkPhotoDraw.Checked = MainConfigs.Config.IsPhotoDraw;
                this.grpPhotoSettings.Enabled = MainConfigs.Config.IsPhotoDraw;
                this.chkPhotoMinWidth.Checked = MainConfigs.Config.PhotoInfo.MinWidthEnable;
                this.nudPhotoMinWidth.Value = MainConfigs.Config.PhotoInfo.MinWidth;
                this.nudPhotoMinWidth.Enabled = MainConfigs.Config.PhotoInfo.MinWidthEnable;
            }
            catch (Exception exception)
            {
                // Controls set before a failure keep their new values, and later ones stay as they
                // were. The message shows the exception text after a fixed prefix.
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(29330) + exception.Message);
            }
        }
    }
}

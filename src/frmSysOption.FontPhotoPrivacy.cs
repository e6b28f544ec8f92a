/*
 * Event handlers for the options form: a font button edits a "family,size" label through a font
 * dialog, and three checkboxes enable or disable the controls they govern whenever their checked
 * state changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw
{
	public partial class frmSysOption : Form
	{
		private void btnFont_Click(object b, EventArgs e)
		{
			FontDialog fontDialog = new FontDialog();
			fontDialog.MinSize = 5;
			fontDialog.MaxSize = 500;
			fontDialog.ShowEffects = false;
			// The label text is split at its first comma, which it must contain. For example,
			// "Arial,12pt" gives family "Arial" and size 12.
			fontDialog.Font = new Font(this.lblFont.Text.Substring(0, this.lblFont.Text.IndexOf(',')), float.Parse(this.lblFont.Text.Substring(this.lblFont.Text.IndexOf(',') + 1).Replace("pt", "")));
			if (fontDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The size is truncated to an integer and written without "pt", so 12.75 is stored as
			// "Arial,12".
			this.lblFont.Text = fontDialog.Font.FontFamily.Name + "," + (int)fontDialog.Font.Size;
		}
		private void chkPrivacy_CheckedChanged(object b, EventArgs e)
		{
			this.txtPrivacyStartPosition.Enabled = this.chkPrivacy.Checked;
			this.txtPrivacyCounts.Enabled = this.chkPrivacy.Checked;
			this.txtPrivacyChar.Enabled = this.chkPrivacy.Checked;
		}
		private void chkPhotoDraw_CheckedChanged(object b, EventArgs e)
		{
			this.grpPhotoSettings.Enabled = this.chkPhotoDraw.Checked;
		}
		private void chkPhotoMinWidth_CheckedChanged(object b, EventArgs e)
		{
			this.nudPhotoMinWidth.Enabled = this.chkPhotoMinWidth.Checked;
		}
	}
}

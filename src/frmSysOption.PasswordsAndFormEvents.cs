/*
 * Event handlers and helpers for the options dialog. They cover password entry with confirmation,
 * numeric-only key filtering, hotkey text, and the save and close sequence. Saving runs the basic,
 * draw, shortcut and other-option savers in order and stops at the first failure; only then does
 * it save the passwords and push the reloaded config to the main form. The typed flags link the
 * two password handlers: TextChanged sets a flag only while the user is typing in the box, and
 * Leave asks for confirmation only when that flag is set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
	public partial class frmSysOption : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ValidateUniqueKeys(List<string> keys)
		{
			// Quadratic scan that stops at the first key with a duplicate. For example,
			// ["F1","F2","F1"] reports F1 on the first pass. An empty list returns true.
			foreach (string key in keys)
			{
				List<string> source = keys.FindAll((string item) => item == key);
				if (source.Count > 1)
				{
					MessageBox.Show(string.Format("快捷键配置发生冲突:{0}，请重新配置！", source[0]));
					return false;
				}
			}
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadUserInfo()
		{
			// Fills the boxes from the shared user info. TextChanged fires here without focus, so
			// the typed flags stay false and no confirmation is asked on load.
			txtAdminPwd.Text = LuckyDraw.Bll.Users.UserInfo.AdminPwd;
			txtUserPwd.Text = LuckyDraw.Bll.Users.UserInfo.UserPwd;
			chkUserPwdEnabled.Checked = LuckyDraw.Bll.Users.UserInfo.UserPwdEnabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool SaveUser()
		{
			try
			{
				return new Users().SaveLoginPassword(txtAdminPwd.Text, chkUserPwdEnabled.Checked, txtUserPwd.Text);
			}
			catch (Exception exception)
			{
				MessageBox.Show(exception.Message);
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAdminPwdLeave(object sender, EventArgs e)
		{
			// Confirmation is asked only for text the user typed and only when the box is not
			// empty. Cancelling the dialog clears the entered password.
			if (txtAdminPwd.Text.Length > 0 && isAdminPwdTyped)
			{
				if (new frmSysOptionConfirmPwd(txtAdminPwd.Text).ShowDialog(this) != DialogResult.OK)
				{
					txtAdminPwd.Text = string.Empty;
				}
				// Cleared after the dialog, so the TextChanged raised by clearing the box cannot
				// leave the flag set. The box is unfocused then, so that event does not set it
				// anyway.
				isAdminPwdTyped = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnUserPwdLeave(object sender, EventArgs e)
		{
			if (txtUserPwd.Text.Length > 0 && isUserPwdTyped)
			{
				if (new frmSysOptionConfirmPwd(txtUserPwd.Text).ShowDialog(this) != DialogResult.OK)
				{
					txtUserPwd.Text = string.Empty;
				}
				// Cleared last for the same reason as the admin password flag.
				isUserPwdTyped = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnAdminPwdTextChanged(object sender, EventArgs e)
		{
			// The Focused check separates user typing from text set in code, such as by
			// LoadUserInfo or the clear in the Leave handler.
			if (txtAdminPwd.Focused)
			{
				isAdminPwdTyped = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnUserPwdTextChanged(object sender, EventArgs e)
		{
			if (txtUserPwd.Focused)
			{
				isUserPwdTyped = true;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnUserPwdEnabledChanged(object sender, EventArgs e)
		{
			txtUserPwd.Enabled = chkUserPwdEnabled.Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnPasswordBoxEnter(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnUserNameLeave(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFolderPathEnabledChanged(object sender, EventArgs e)
		{
			folderPathBox.Enabled = chkFolderPathEnabled.Checked;
			browseButton.Enabled = chkFolderPathEnabled.Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnBrowseFolderClick(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.SelectedPath = folderPathBox.Text;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				folderPathBox.Text = folderBrowserDialog.SelectedPath;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnApplyClick(object sender, EventArgs e)
		{
			ApplyOptions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDigitKeyPress(object sender, KeyPressEventArgs e)
		{
			// Under a double-byte default code page, a two-byte result marks a full-width
			// character. Such a character can still pass char.IsDigit, so it is rejected.
			byte[] bytes = Encoding.Default.GetBytes(e.KeyChar.ToString());
			if (!char.IsDigit(e.KeyChar) || bytes.Length == 2)
			{
				e.Handled = true;
			}
			// Backspace is re-allowed last, after the checks above may have rejected it.
			if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnDecimalKeyPress(object sender, KeyPressEventArgs e)
		{
			byte[] bytes = Encoding.Default.GetBytes(e.KeyChar.ToString());
			// Allows digits and the minus sign only. The decimal point is rejected like any other
			// character.
			if ((!char.IsDigit(e.KeyChar) && e.KeyChar != '-') || bytes.Length == 2)
			{
				e.Handled = true;
			}
			if (e.KeyChar == '\b')
			{
				e.Handled = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormKeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl combinations never close the form.
			if (e.Control)
			{
				return;
			}
			// The exit key is ignored while a text or combo box has focus, so typing that key into
			// a field does not close the dialog.
			if (e.KeyCode == MainConfigs.Config.ShortKey.ExitKey && !(ActiveControl is TextBox) && !(ActiveControl is ComboBox))
			{
				Close();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops any running action through the stop button's handler before the main form's
			// state is restored.
			StopButton_Click(null, null);
			RestoreMainFormState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnFormLoad(object sender, EventArgs e)
		{
			InitOptions();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnSaveButtonClick(object sender, EventArgs e)
		{
			// Both buttons are disabled for the whole save so it cannot be started again. They are
			// re-enabled at the end whatever the outcome.
			btnOK.Enabled = false;
			applyButton.Enabled = false;
			// Short-circuit order: if one saver fails, the later ones do not run.
			if (SaveBasicOptions() && SaveDrawOptions() && SaveShortKeys() && SaveOtherOptions())
			{
				SaveUser();
				ReloadConfig(true, true);
				RefreshMainForm(GetMainForm(), true, true);
				if (ShouldApplyToMainForm())
				{
					ApplyToMainForm(GetMainForm());
					// If the clicked button's text matches a fixed string, the form stays open and
					// keeps the current config document. Otherwise DialogResult.OK closes the
					// modal dialog.
					if (((Button)sender).Text.Equals(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30870)))
					{
						configDocument = MainConfigs.XmlDoc;
					}
					else
					{
						DialogResult = DialogResult.OK;
					}
				}
			}
			applyButton.Enabled = true;
			btnOK.Enabled = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetHotKeyText()
		{
			string text = string.Empty;
			ShortKey shortKey = MainConfigs.Config.ShortKey;
			// A key value of 0 counts as unset, and then the draw-key text stays empty. When start
			// and stop use the same key, the single-key format is used instead of the pair format.
			if ((int)shortKey.StartDrawKey != 0 && (int)shortKey.StopDrawKey != 0)
			{
				if (shortKey.StartDrawKey != shortKey.StopDrawKey)
				{
					text = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30920), KeyPro.GetKeyName(shortKey.StartDrawKey), KeyPro.GetKeyName(shortKey.StopDrawKey));
				}
				else
				{
					text = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30890), KeyPro.GetKeyName(shortKey.StartDrawKey));
				}
			}
			string format = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(30964);
			object[] args = new string[]
			{
				text,
				shortKey.ExitKey.ToString(),
				shortKey.LoadFileKey.ToString(),
				shortKey.Att_DrawLotteryKey.ToString(),
				shortKey.Att_DrawLotteryResetKey.ToString()
			};
			return string.Format(format, args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetHintText()
		{
			return string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(31068), new object[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}

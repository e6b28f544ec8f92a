/*
 * Shows a modal password dialog whose prompt and acceptance rules depend on the LoginWay mode
 * given at construction. ValidPurview is the entry point: it skips the dialog when the shared
 * Users.UserInfo already marks an administrator, or when no password is set. Otherwise it opens
 * the form and reports whether it closed with OK. btnOk_Click matches the typed text against the
 * stored passwords and, in LoginSystem mode only, writes the matched role back to Users.UserInfo.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Model;

namespace LuckyDraw
{
	public class frmLogin : Form
	{
		private LoginWay loginWay;

		private IContainer components;

		private Button btnOk;

		private TextBox txtPassword;

		private Label label2;

		private Label label1;

		private Button btnCancle;

		private Label labError;

		public frmLogin(LoginWay loginWay)
		{
			this.InitializeComponent();
			this.loginWay = loginWay;
		}

		private void frmLogin_Load(object sender, EventArgs e)
		{
			if (this.loginWay == LoginWay.LockScreen)
			{
				if (Users.UserInfo.UserType == UserType.Amdin)
				{
					this.label2.Text = "Enter the administrator password";
				}
				else
				{
					this.label2.Text = "Enter the password to unlock";
				}
				// Lock-screen mode hides Cancel, so only a correct password closes the dialog.
				this.btnCancle.Visible = false;
			}
			else if (this.loginWay == LoginWay.Advance)
			{
				this.label2.Text = "Enter the administrator password";
			}
			else if (this.loginWay == LoginWay.LoginSystem)
			{
				this.label2.Text = "Enter the password to log in";
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			UserType type;
			// The admin password is tested first, so text matching both passwords counts as admin.
			if (this.txtPassword.Text == Users.UserInfo.AdminPwd)
			{
				type = UserType.Amdin;
			}
			else if (Users.UserInfo.UserPwdEnabled && this.txtPassword.Text == Users.UserInfo.UserPwd)
			{
				// While the stored role is admin, the user password is refused even though it
				// matches.
				if (Users.UserInfo.UserType == UserType.Amdin)
				{
					this.label1.Text = "Please enter the administrator password.";
					this.txtPassword.SelectAll();
					this.txtPassword.Focus();
					return;
				}
				type = UserType.User;
			}
			else
			{
				this.label1.Text = "Incorrect password.";
				this.txtPassword.SelectAll();
				this.txtPassword.Focus();
				return;
			}
			// Only LoginSystem changes the stored role; LockScreen accepts either password and
			// leaves it as it was.
			if (this.loginWay == LoginWay.LoginSystem)
			{
				Users.UserInfo.UserType = type;
			}
			else if (this.loginWay == LoginWay.Advance && type != UserType.Amdin)
			{
				this.label1.Text = "Administrator password required.";
				this.txtPassword.SelectAll();
				this.txtPassword.Focus();
				return;
			}
			// Setting DialogResult closes the modal form, so ShowDialog in ValidPurview returns
			// OK.
			base.DialogResult = DialogResult.OK;
		}

		private void txtPassword_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				this.btnOk_Click(null, null);
			}
		}

		private void btnCancle_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}

		private void frmLogin_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see Alt+F4 first; only in LockScreen is it marked handled,
			// blocking that close.
			if (e.KeyCode == Keys.F4 && e.Modifiers == Keys.Alt)
			{
				if (this.loginWay != LoginWay.LockScreen)
				{
					return;
				}
				e.Handled = true;
			}
		}

		public static bool ValidPurview(LoginWay loginWay)
		{
			if (Users.UserInfo.UserType == UserType.Amdin)
			{
				return true;
			}
			// With an empty admin password and the user password disabled, login grants admin
			// without prompting.
			if (loginWay == LoginWay.LoginSystem && Users.UserInfo.AdminPwd.Equals(string.Empty) && !Users.UserInfo.UserPwdEnabled)
			{
				Users.UserInfo.UserType = UserType.Amdin;
				return true;
			}
			return new frmLogin(loginWay).ShowDialog() == DialogResult.OK;
		}

		private void txtPassword_TextChanged(object sender, EventArgs e)
		{
			// Clears the error message as soon as the user edits the password.
			this.label1.Text = string.Empty;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.btnOk = new Button();
			this.txtPassword = new TextBox();
			this.label2 = new Label();
			this.label1 = new Label();
			this.btnCancle = new Button();
			this.labError = new Label();
			base.SuspendLayout();
			this.btnOk.Location = new Point(59, 104);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(74, 23);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "确定(&O)";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new EventHandler(this.btnOk_Click);
			this.txtPassword.Location = new Point(62, 60);
			this.txtPassword.MaxLength = 25;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new Size(151, 21);
			this.txtPassword.TabIndex = 0;
			this.txtPassword.TextChanged += new EventHandler(this.txtPassword_TextChanged);
			this.txtPassword.KeyUp += new KeyEventHandler(this.txtPassword_KeyUp);
			this.label2.AutoSize = true;
			this.label2.Location = new Point(60, 36);
			this.label2.Name = "label2";
			this.label2.Size = new Size(71, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "請輸入系統管理密碼";
			this.label1.AutoSize = true;
			this.label1.ForeColor = Color.Red;
			this.label1.Location = new Point(65, 87);
			this.label1.Name = "label1";
			this.label1.Size = new Size(0, 12);
			this.label1.TabIndex = 3;
			this.btnCancle.Location = new Point(139, 104);
			this.btnCancle.Name = "btnCancle";
			this.btnCancle.Size = new Size(74, 23);
			this.btnCancle.TabIndex = 2;
			this.btnCancle.Text = "取消(&C)";
			this.btnCancle.UseVisualStyleBackColor = true;
			this.btnCancle.Click += new EventHandler(this.btnCancle_Click);
			this.labError.AutoSize = true;
			this.labError.ForeColor = SystemColors.ControlDarkDark;
			this.labError.Location = new Point(209, 65);
			this.labError.Name = "labError";
			this.labError.Size = new Size(89, 12);
			this.labError.TabIndex = 4;
			this.labError.Text = "管理员：admin";
			base.AcceptButton = this.btnOk;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(320, 151);
			base.ControlBox = false;
			base.Controls.Add(this.txtPassword);
			base.Controls.Add(this.labError);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.btnCancle);
			base.Controls.Add(this.btnOk);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = "frmLogin";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "登錄系統";
			base.Load += new EventHandler(this.frmLogin_Load);
			base.KeyDown += new KeyEventHandler(this.frmLogin_KeyDown);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

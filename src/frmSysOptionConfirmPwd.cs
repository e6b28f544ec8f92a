/*
 * Shows a password prompt and sets DialogResult to OK only when the typed text exactly matches the
 * password given to the constructor. On a mismatch it shows a message in a red label and stays
 * open. Editing the text clears that message, and Cancel sets DialogResult to Cancel.
 */
using System;
using System.Windows.Forms;
using StringTable = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V;

namespace LuckyDraw
{
    public class frmSysOptionConfirmPwd : Form
    {
        private System.ComponentModel.IContainer components;

        private Button btnOk;
        private TextBox txtPassword;
        private Label lblPrompt;
        private Label lblError;
        private Button btnCancel;
        /// <summary>
        /// The password the typed text must match; the string comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        private string oldPassword;

        public frmSysOptionConfirmPwd(string oldPwd)
        {
            InitializeComponent();
            oldPassword = oldPwd;
        }

        private void btnOk_Click(object b, EventArgs e)
        {
            // On a mismatch DialogResult stays unset, so the dialog remains open for another
            // attempt.
            if (oldPassword != txtPassword.Text)
            {
                lblError.Text = StringTable.nTyeneMQJd(36318);

                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void txtPassword_KeyDown(object b, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOk_Click(null, null);
            }
        }

        private void btnCancel_Click(object b, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void txtPassword_TextChanged(object b, EventArgs e)
        {
            // Clears the mismatch message on every edit, so a stale error never sits beside new
            // input.
            lblError.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnOk = new Button();
            txtPassword = new TextBox();
            lblPrompt = new Label();
            lblError = new Label();
            btnCancel = new Button();
            SuspendLayout();

            btnOk.Location = new System.Drawing.Point(69, 96);
            btnOk.Name = StringTable.nTyeneMQJd(3556);
            btnOk.Size = new System.Drawing.Size(74, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = StringTable.nTyeneMQJd(3366);
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;

            txtPassword.Location = new System.Drawing.Point(69, 54);
            txtPassword.MaxLength = 25;
            txtPassword.Name = StringTable.nTyeneMQJd(6722);
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new System.Drawing.Size(168, 21);
            txtPassword.TabIndex = 0;
            txtPassword.TextChanged += txtPassword_TextChanged;

            lblPrompt.AutoSize = true;
            lblPrompt.Location = new System.Drawing.Point(67, 32);
            lblPrompt.Name = StringTable.nTyeneMQJd(3484);
            lblPrompt.Size = new System.Drawing.Size(95, 12);
            lblPrompt.TabIndex = 2;
            lblPrompt.Text = StringTable.nTyeneMQJd(22558);

            lblError.AutoSize = true;
            lblError.ForeColor = System.Drawing.Color.Red;
            lblError.Location = new System.Drawing.Point(69, 81);
            lblError.Name = StringTable.nTyeneMQJd(6764);
            lblError.Size = new System.Drawing.Size(41, 12);
            lblError.TabIndex = 3;
            lblError.Text = StringTable.nTyeneMQJd(22542);

            btnCancel.Location = new System.Drawing.Point(149, 96);
            btnCancel.Name = StringTable.nTyeneMQJd(3518);
            btnCancel.Size = new System.Drawing.Size(74, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = StringTable.nTyeneMQJd(3680);
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;

            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(288, 148);
            ControlBox = false;
            Controls.Add(lblError);
            Controls.Add(lblPrompt);
            Controls.Add(txtPassword);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringTable.nTyeneMQJd(36342);
            StartPosition = FormStartPosition.CenterParent;
            Text = StringTable.nTyeneMQJd(36390);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Modal dialog that renames one file in its own directory, keeping the original extension. Load
 * pre-fills the text box with the current name without extension; OK builds the new path, checks
 * it, and moves the file. The caller reads NewFileName after an OK result; otherwise it stays
 * null.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace LuckyDraw
{
	public partial class frmFileRename : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public frmFileRename(string fullFileName)
		{
			XJL5D4KstN54ThfIyIH(this);
			_fullFileName = fullFileName;
			InitializeComponent();
		}

		public string NewFileName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _newFileName;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void frmFileRename_Load(object sender, EventArgs e)
		{
			try
			{
				txtNewName.Text = Path.GetFileNameWithoutExtension(_fullFileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnOK_Click(object sender, EventArgs e)
		{
			// Names that are empty or only whitespace are rejected, and the trimmed text is what
			// gets used.
			if (txtNewName.Text.Trim() == "")
			{
				MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3452));
				return;
			}
			// For example, "C:\a\b.txt" with input " c " becomes "C:\a\c.txt".
			string newFullFileName = Path.Combine(Path.GetDirectoryName(_fullFileName), txtNewName.Text.Trim() + Path.GetExtension(_fullFileName));
			// The comparison is case-sensitive, so a change only in letter case still goes on to
			// the move.
			if (newFullFileName == _fullFileName)
			{
				DialogResult = DialogResult.Cancel;
				return;
			}
			try
			{
				// A read-only file is refused before any move is attempted.
				if (new FileInfo(_fullFileName).IsReadOnly)
				{
					MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3468));
					return;
				}
				// Directory.Move also renames files. Failures such as an existing target fall to
				// the catch and leave the dialog open.
				Directory.Move(_fullFileName, newFullFileName);
				// Holds the new file name with its extension, without the directory, and only after
				// the move succeeded.
				_newFileName = Path.GetFileName(newFullFileName);
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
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

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			lblNewName = new Label();
			btnCancel = new Button();
			btnOK = new Button();
			txtNewName = new TextBox();
			SuspendLayout();
			lblNewName.AutoSize = true;
			lblNewName.Location = new Point(37, 44);
			lblNewName.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3484);
			lblNewName.Size = new Size(89, 12);
			lblNewName.TabIndex = 0;
			lblNewName.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3500);
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(137, 101);
			btnCancel.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3518);
			btnCancel.Size = new Size(74, 23);
			btnCancel.TabIndex = 4;
			btnCancel.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3540);
			btnCancel.UseVisualStyleBackColor = true;
			btnCancel.Click += new EventHandler(btnCancel_Click);
			btnOK.Location = new Point(57, 101);
			btnOK.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3556);
			btnOK.Size = new Size(74, 23);
			btnOK.TabIndex = 3;
			btnOK.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(2754);
			btnOK.UseVisualStyleBackColor = true;
			btnOK.Click += new EventHandler(btnOK_Click);
			txtNewName.Location = new Point(39, 60);
			txtNewName.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3576);
			txtNewName.Size = new Size(194, 21);
			txtNewName.TabIndex = 5;
			AcceptButton = btnOK;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			CancelButton = btnCancel;
			ClientSize = new Size(280, 158);
			this.Controls.Add(txtNewName);
			this.Controls.Add(btnCancel);
			this.Controls.Add(btnOK);
			this.Controls.Add(lblNewName);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3602);
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3632);
			Load += new EventHandler(frmFileRename_Load);
			ResumeLayout(false);
			base.PerformLayout();
		}

		private string _fullFileName;

		private string _newFileName;

		private System.ComponentModel.IContainer components;

		private Label lblNewName;

		private Button btnCancel;

		private Button btnOK;

		private TextBox txtNewName;
	}
}

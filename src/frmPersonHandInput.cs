/*
 * Reads people typed one per line, turns each comma-separated line into a PersonInfo, and passes
 * the whole batch to Persons.AddNew in a single call. isChanged is set before the save is tried,
 * so IsChanged reads true after any attempt that gets past input parsing, even one that fails.
 * DialogResult becomes OK only when errorInfo comes back empty; Cancel closes without saving.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
	public partial class frmPersonHandInput : Form
	{
		private bool isChanged;

		private IContainer components;

		private Label lblTip;

		private TextBox txtPersons;

		private Button btnAdd;

		private Button btnCancel;

		private Label lblError;

		public bool IsChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.isChanged;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public frmPersonHandInput()
		{
			QlLrW0QH0lY8o2ONInV(this);
			this.InitializeComponent();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnAdd_Click(object sender, EventArgs e)
		{
			string input = txtPersons.Text.Trim();
			if (input.Length.Equals(0))
			{
				return;
			}
			// Splitting on both CR and LF with RemoveEmptyEntries turns a CRLF pair into one
			// break, so "A\r\nB" yields two lines, and blank lines are dropped.
			string[] lines = input.Split(new char[2]
			{
				'\n',
				'\r'
			}, StringSplitOptions.RemoveEmptyEntries);
			if (lines.Length == 0)
			{
				return;
			}
			List<PersonInfo> personInfo = new List<PersonInfo>();
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				string[] list = line.Split(new char[1]
				{
					','
				});
				// One field passes the whole line to the single-argument constructor; two fields
				// use the three-argument form with 0 first; three or more keep only the first
				// three, so "a,b,c,d" drops "d".
				if (list.Length == 1)
				{
					personInfo.Add(new PersonInfo(line));
				}
				else if (list.Length == 2)
				{
					personInfo.Add(new PersonInfo(0, list[0], list[1]));
				}
				else
				{
					personInfo.Add(new PersonInfo(0, list[0], list[1], list[2]));
				}
			}
			try
			{
				isChanged = true;
				Persons persons = new Persons();
				persons.AddNew(personInfo);
				if (!persons.errorInfo.Equals(string.Empty))
				{
					MessageBox.Show(persons.errorInfo);
				}
				else
				{
					this.DialogResult = DialogResult.OK;
					// The box is cleared only on success, so after an error the typed text stays
					// for editing.
					txtPersons.Text = "";
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.lblTip = new Label();
			this.txtPersons = new TextBox();
			this.btnAdd = new Button();
			this.btnCancel = new Button();
			this.lblError = new Label();
			this.SuspendLayout();
			this.lblTip.AutoSize = true;
			this.lblTip.Font = new Font("宋体", 9.5f);
			this.lblTip.Location = new Point(21, 14);
			this.lblTip.Name = "lblTip";
			this.lblTip.Size = new Size(375, 13);
			this.lblTip.TabIndex = 0;
			this.lblTip.Text = "添加学员信息:";
			this.txtPersons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtPersons.Location = new Point(21, 47);
			this.txtPersons.Multiline = true;
			this.txtPersons.Name = "txtPersons";
			this.txtPersons.ScrollBars = ScrollBars.Vertical;
			this.txtPersons.Size = new Size(375, 252);
			this.txtPersons.TabIndex = 0;
			this.txtPersons.WordWrap = false;
			this.btnAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnAdd.Location = new Point(216, 307);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(85, 28);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "直接添加";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(311, 307);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(85, 28);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			this.lblError.AutoSize = true;
			this.lblError.ForeColor = SystemColors.ControlDarkDark;
			this.lblError.Location = new Point(21, 32);
			this.lblError.Name = "lblError";
			this.lblError.Size = new Size(227, 12);
			this.lblError.TabIndex = 3;
			this.lblError.Text = "插入的排名为：";
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(417, 345);
			this.Controls.Add(this.lblError);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.txtPersons);
			this.Controls.Add(this.lblTip);
			this.KeyPreview = true;
			this.MinimizeBox = false;
			this.Name = "frmPersonHandInput";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "动态添加学员信息";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

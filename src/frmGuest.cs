/*
 * A dialog that collects a guest's details and shows only the fields the guest structure marks
 * open. On load, LoadGuestFields pairs the configured fields with five fixed panels, restacks the
 * open ones and shrinks the form, and UpdateCountTips then computes the draw count from the
 * amount. OK runs ValidateInput, saves the guest and hands it to frmMain.Instance.crtGuestInfo.
 * When the form was built with a prize, it also stores a winner row for that guest before closing
 * with DialogResult.OK.
 */
namespace LuckyDraw
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using LuckyDraw.Bll;
	using LuckyDraw.Model;
	using System.Text.RegularExpressions;
	public class frmGuest : Form
	{
		/// <summary>
		/// InitializeComponent names the panels "pnlField1" to "pnlField5"; LoadGuestFields appends
		/// an open field's ID to this prefix to find its panel, so each open field's ID must match
		/// one of those names.
		/// </summary>
		private const string PanelNamePrefix = "pnlField";

		/// <summary>
		/// Stays null with the parameterless constructor, in which case OK saves only the guest.
		/// </summary>
		private PrizeInfo prizeInfo;
		/// <summary>
		/// Draw count for the current amount, refreshed on every amount change and again in
		/// ValidateInput, then copied onto the saved guest.
		/// </summary>
		private int _allowDrawCount;
		private System.ComponentModel.IContainer components;
		private Label label7;
		private TextBox txtRealName;
		private Label label8;
		private TextBox txtMobile;
		private Label label12;
		private TextBox txtIDNumber;
		private Label label42;
		private TextBox txtCustom;
		private Label label1;
		private NumericUpDown nudAmount;
		private Button btnCancel;
		private Button btnOK;
		private Label lblSeparator;
		private Panel pnlRealName;
		private Panel pnlMobile;
		private Panel pnlIDNumber;
		private Panel pnlCustomize;
		private Panel pnlAmount;
		private Label lblCountTips;

		public frmGuest()
		{
			this.InitializeComponent();
		}

		public frmGuest(PrizeInfo prizeInfo)
		{
			this.InitializeComponent();
			this.prizeInfo = prizeInfo;
		}

		/// <summary>
		/// Failures in either step are logged and shown, and the form stays open.
		/// </summary>
		private void frmGuest_Load(object sender, EventArgs e)
		{
			try
			{
				this.LoadGuestFields();
				this.UpdateCountTips();
			}
			catch (Exception ex)
			{
				LogFile.WriteLog(ex);
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Pairs the first five configured fields with the panels by list position and stacks the
		/// open ones by SerialNo. For example, with fields 1, 3 and 5 open and serial numbers 2, 1
		/// and 3, panel 3 goes to top 27, panel 1 to 62 and panel 5 to 97, and the form shrinks by
		/// 35 × (5 − 3) = 70.
		/// </summary>
		private void LoadGuestFields()
		{
			Point point = this.pnlRealName.Location;
			int x = point.X;
			int top = 27;
			int height = 35;
			List<GuestStructInfo> fieldList = new GuestStruct().GetOriginalList();
			// With fewer than five fields nothing is mapped, and every panel stays hidden as
			// InitializeComponent left it.
			if (fieldList.Count < 5)
			{
				return;
			}
			List<Panel> panelList = new List<Panel>();
			panelList.AddRange(new Panel[] {
				this.pnlRealName,
				this.pnlMobile,
				this.pnlIDNumber,
				this.pnlCustomize,
				this.pnlAmount
			});
			for (int i = 0; i < 5; i++)
			{
				panelList[i].Visible = fieldList[i].IsOpen;
				// The Tag carries the field's rules (MinLength, IsUnique, FieldType) that
				// ValidateInput reads back.
				panelList[i].Tag = fieldList[i];
				// Each panel holds one caption label and one input, so the label gets the
				// configured text.
				foreach (Control control in panelList[i].Controls)
				{
					if (control is Label)
					{
						((Label)control).Text = fieldList[i].FieldText;
					}
				}
			}
			List<GuestStructInfo> openList = fieldList.FindAll(info => info.IsOpen);
			openList.Sort((left, right) => left.SerialNo > right.SerialNo ? 1 : (left.SerialNo == right.SerialNo ? 0 : -1));
			foreach (GuestStructInfo info in openList)
			{
				GuestStructInfo current = info;
				Panel panel = panelList.Find(item => item.Name == PanelNamePrefix + current.ID.ToString());
				// x is the designer X of the first panel, so every row keeps the same left edge.
				panel.Location = new Point(x, top);
				top += height;
			}
			this.Height = this.Height - height * (fieldList.Count - openList.Count);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Checks only visible panels, stopping at the first failure after focusing its input and
		/// showing a message. Empty values skip the GuestUnique lookup, whose true result is
		/// treated as "already exists".
		/// </summary>
		private bool ValidateInput()
		{
			GuestStructInfo item;

			if (this.pnlRealName.Visible)
			{
				item = (GuestStructInfo)this.pnlRealName.Tag;
				string realName = this.txtRealName.Text.Trim();
				if (realName.Length < item.MinLength)
				{
					this.txtRealName.Focus();
					MessageBox.Show(item.FieldText + " must be at least " + item.MinLength + " characters.");
					return false;
				}
				if (item.IsUnique && realName.Length > 0 && Guest.GuestUnique(item.FieldName, realName))
				{
					this.txtRealName.Focus();
					MessageBox.Show(item.FieldText + " \"" + realName + "\" already exists.");
					return false;
				}
			}

			if (this.pnlMobile.Visible)
			{
				item = (GuestStructInfo)this.pnlMobile.Tag;
				string mobile = this.txtMobile.Text.Trim();
				// For the mobile field MinLength is an exact length, so with MinLength 11 only 11
				// characters pass.
				if (mobile.Length != item.MinLength)
				{
					this.txtMobile.Focus();
					MessageBox.Show(item.FieldText + " must be " + item.MinLength.ToString() + " digits.");
					return false;
				}
				if (!Regex.IsMatch(mobile, "^\\d+$"))
				{
					this.txtMobile.Focus();
					MessageBox.Show(item.FieldText + " is not valid.");
					return false;
				}
				if (item.IsUnique && mobile.Length > 0 && Guest.GuestUnique(item.FieldName, mobile))
				{
					this.txtMobile.Focus();
					MessageBox.Show(item.FieldText + " \"" + mobile + "\" already exists.");
					return false;
				}
			}

			if (this.pnlIDNumber.Visible)
			{
				item = (GuestStructInfo)this.pnlIDNumber.Tag;
				string idNumber = this.txtIDNumber.Text.Trim();
				// Accepts a length equal to MinLength or exactly 15; IDNumberInfo.Validate then
				// decides the content.
				if (idNumber.Length != item.MinLength && idNumber.Length != 15)
				{
					this.txtIDNumber.Focus();
					MessageBox.Show(item.FieldText + " must be 15 or 18 characters.");
					return false;
				}
				IDNumberInfo idInfo = new IDNumberInfo();
				idInfo.Number = idNumber;
				if (!idInfo.Validate())
				{
					this.txtIDNumber.Focus();
					MessageBox.Show(item.FieldText + " is not valid.");
					return false;
				}
				if (item.IsUnique && idNumber.Length > 0 && Guest.GuestUnique(item.FieldName, idNumber))
				{
					this.txtIDNumber.Focus();
					MessageBox.Show(item.FieldText + " \"" + idNumber + "\" already exists.");
					return false;
				}
			}

			if (this.pnlCustomize.Visible)
			{
				item = (GuestStructInfo)this.pnlCustomize.Tag;
				string custom = this.txtCustom.Text.Trim();
				if (custom.Length < item.MinLength)
				{
					this.txtCustom.Focus();
					MessageBox.Show(item.FieldText + " must be at least " + item.MinLength + " characters.");
					return false;
				}
				// Only a custom field whose FieldType is "Number" gets the digits-only check.
				if (item.FieldType == "Number" && !Regex.IsMatch(custom, "^\\d+$"))
				{
					this.txtCustom.Focus();
					MessageBox.Show(item.FieldText + " has an invalid format.");
					return false;
				}
				if (item.IsUnique && custom.Length > 0 && Guest.GuestUnique(item.FieldName, custom))
				{
					this.txtCustom.Focus();
					MessageBox.Show(item.FieldText + " \"" + custom + "\" already exists.");
					return false;
				}
			}

			if (this.pnlAmount.Visible)
			{
				item = (GuestStructInfo)this.pnlAmount.Tag;
				// Counts the characters of the amount's string form, so an amount of 500 has
				// length 3 and fails when MinLength is 4.
				if (this.nudAmount.Value.ToString().Length < item.MinLength)
				{
					this.nudAmount.Focus();
					MessageBox.Show(item.FieldText + " must be at least " + item.MinLength + " digits.");
					return false;
				}
				this._allowDrawCount = Guest.CalcAllowDrawCount(this.nudAmount.Value);
				// Any count below one, including zero, blocks registration.
				if (this._allowDrawCount < 1)
				{
					this.nudAmount.Focus();
					MessageBox.Show(item.FieldText + " is too low to draw.");
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Hidden fields are saved too, taking whatever their boxes hold. The form stays open on
		/// any failure because btnOK sets no DialogResult of its own.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				this.lblCountTips.Text = string.Empty;
				if (!this.ValidateInput())
				{
					return;
				}
				GuestInfo guest = new GuestInfo();
				guest.RealName = this.txtRealName.Text.Trim();
				guest.Mobile = this.txtMobile.Text.Trim();
				guest.IDNumber = this.txtIDNumber.Text.Trim();
				guest.Custom = this.txtCustom.Text.Trim();
				guest.Amount = this.nudAmount.Value;
				guest.AddTime = DateTime.Now;
				Guest guestBll = new Guest();
				// The new ID is needed before the winner row below can reference the guest.
				guest.ID = guestBll.AddNew(guest);
				guest.AllowDrawCount = this._allowDrawCount;
				frmMain.Instance.crtGuestInfo = guest;
				if (this.prizeInfo != null)
				{
					GuestWinner guestWinner = new GuestWinner();
					GuestWinnerInfo winnerInfo = new GuestWinnerInfo();
					winnerInfo.SetByPrizeInfo(this.prizeInfo);
					winnerInfo.GuestID = guest.ID;
					guestWinner.AddNew(winnerInfo);
				}
				// Setting DialogResult closes the modal dialog and reports success to the caller.
				this.DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				LogFile.WriteLog(ex);
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// With a value of zero, selecting the first character lets typing replace the 0.
		/// </summary>
		private void nudAmount_Enter(object sender, EventArgs e)
		{
			if (this.nudAmount.Value == decimal.Zero)
			{
				this.nudAmount.Select(0, 1);
			}
		}

		private void nudAmount_Click(object sender, EventArgs e)
		{
			this.nudAmount_Enter(null, null);
		}

		private void nudAmount_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateCountTips();
		}

		private void UpdateCountTips()
		{
			try
			{
				this._allowDrawCount = Guest.CalcAllowDrawCount(this.nudAmount.Value);
				this.lblCountTips.Text = string.Format("0.( 10)", this._allowDrawCount);
			}
			catch (Exception ex)
			{
				// On failure the tip label shows the exception message instead of a count.
				this.lblCountTips.Text = "" + ex.Message;
			}
		}

		private void nudAmount_KeyUp(object sender, KeyEventArgs e)
		{
			this.UpdateCountTips();
		}

		/// <summary>
		/// Disposes the designer components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. All five panels start hidden, and their Name values are what
		/// LoadGuestFields matches against.
		/// </summary>
		private void InitializeComponent()
		{
			this.label7 = new Label();
			this.txtRealName = new TextBox();
			this.label8 = new Label();
			this.txtMobile = new TextBox();
			this.label12 = new Label();
			this.txtIDNumber = new TextBox();
			this.label42 = new Label();
			this.txtCustom = new TextBox();
			this.label1 = new Label();
			this.nudAmount = new NumericUpDown();
			this.btnCancel = new Button();
			this.btnOK = new Button();
			this.lblSeparator = new Label();
			this.pnlRealName = new Panel();
			this.pnlMobile = new Panel();
			this.pnlIDNumber = new Panel();
			this.pnlCustomize = new Panel();
			this.pnlAmount = new Panel();
			this.lblCountTips = new Label();
			((System.ComponentModel.ISupportInitialize)(this.nudAmount)).BeginInit();
			this.pnlRealName.SuspendLayout();
			this.pnlMobile.SuspendLayout();
			this.pnlIDNumber.SuspendLayout();
			this.pnlCustomize.SuspendLayout();
			this.pnlAmount.SuspendLayout();
			this.SuspendLayout();

			this.label7.Location = new Point(13, 3);
			this.label7.Name = "label7";
			this.label7.Size = new Size(93, 21);
			this.label7.TabIndex = 0;
			this.label7.Text = "";
			this.label7.TextAlign = ContentAlignment.MiddleRight;

			this.txtRealName.Location = new Point(113, 3);
			this.txtRealName.MaxLength = 50;
			this.txtRealName.Name = "txtRealName";
			this.txtRealName.Size = new Size(195, 21);
			this.txtRealName.TabIndex = 1;

			this.label8.Location = new Point(13, 3);
			this.label8.Name = "label8";
			this.label8.Size = new Size(93, 21);
			this.label8.TabIndex = 0;
			this.label8.Text = "";
			this.label8.TextAlign = ContentAlignment.MiddleRight;

			this.txtMobile.Location = new Point(113, 3);
			this.txtMobile.MaxLength = 11;
			this.txtMobile.Name = "txtMobile";
			this.txtMobile.Size = new Size(195, 21);
			this.txtMobile.TabIndex = 1;

			this.label12.Location = new Point(13, 3);
			this.label12.Name = "label12";
			this.label12.Size = new Size(93, 21);
			this.label12.TabIndex = 0;
			this.label12.Text = "";
			this.label12.TextAlign = ContentAlignment.MiddleRight;

			this.txtIDNumber.Location = new Point(113, 3);
			this.txtIDNumber.MaxLength = 18;
			this.txtIDNumber.Name = "txtIDNumber";
			this.txtIDNumber.Size = new Size(195, 21);
			this.txtIDNumber.TabIndex = 1;

			this.label42.Location = new Point(13, 3);
			this.label42.Name = "label42";
			this.label42.Size = new Size(93, 21);
			this.label42.TabIndex = 0;
			this.label42.Text = "";
			this.label42.TextAlign = ContentAlignment.MiddleRight;

			this.txtCustom.Location = new Point(113, 3);
			this.txtCustom.MaxLength = 500;
			this.txtCustom.Name = "txtCustom";
			this.txtCustom.Size = new Size(195, 21);
			this.txtCustom.TabIndex = 1;

			this.label1.Location = new Point(13, 2);
			this.label1.Name = "label1";
			this.label1.Size = new Size(93, 21);
			this.label1.TabIndex = 0;
			this.label1.Text = "";
			this.label1.TextAlign = ContentAlignment.MiddleRight;

			this.nudAmount.Location = new Point(113, 2);
			this.nudAmount.Maximum = new decimal(new int[] {
				9999999,
				0,
				0,
				0
			});
			this.nudAmount.Name = "nudAmount";
			this.nudAmount.Size = new Size(120, 21);
			this.nudAmount.TabIndex = 1;
			this.nudAmount.ValueChanged += new EventHandler(this.nudAmount_ValueChanged);
			this.nudAmount.Click += new EventHandler(this.nudAmount_Click);
			this.nudAmount.KeyUp += new KeyEventHandler(this.nudAmount_KeyUp);
			this.nudAmount.Enter += new EventHandler(this.nudAmount_Enter);

			this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(201, 218);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(74, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

			this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btnOK.Location = new Point(118, 218);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(74, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);

			this.lblSeparator.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)));
			this.lblSeparator.BackColor = SystemColors.ButtonShadow;
			this.lblSeparator.Location = new Point(23, 208);
			this.lblSeparator.Name = "lblSeparator";
			this.lblSeparator.Size = new Size(346, 1);
			this.lblSeparator.TabIndex = 10;
			this.lblSeparator.Text = "lblSeparator";

			this.pnlRealName.Controls.Add(this.txtRealName);
			this.pnlRealName.Controls.Add(this.label7);
			this.pnlRealName.Location = new Point(12, 27);
			this.pnlRealName.Name = "pnlField1";
			this.pnlRealName.Size = new Size(357, 26);
			this.pnlRealName.TabIndex = 0;
			this.pnlRealName.Visible = false;

			this.pnlMobile.Controls.Add(this.txtMobile);
			this.pnlMobile.Controls.Add(this.label8);
			this.pnlMobile.Location = new Point(12, 60);
			this.pnlMobile.Name = "pnlField2";
			this.pnlMobile.Size = new Size(357, 26);
			this.pnlMobile.TabIndex = 1;
			this.pnlMobile.Visible = false;

			this.pnlIDNumber.Controls.Add(this.txtIDNumber);
			this.pnlIDNumber.Controls.Add(this.label12);
			this.pnlIDNumber.Location = new Point(12, 93);
			this.pnlIDNumber.Name = "pnlField3";
			this.pnlIDNumber.Size = new Size(357, 26);
			this.pnlIDNumber.TabIndex = 2;
			this.pnlIDNumber.Visible = false;

			this.pnlCustomize.Controls.Add(this.txtCustom);
			this.pnlCustomize.Controls.Add(this.label42);
			this.pnlCustomize.Location = new Point(12, 126);
			this.pnlCustomize.Name = "pnlField4";
			this.pnlCustomize.Size = new Size(357, 26);
			this.pnlCustomize.TabIndex = 3;
			this.pnlCustomize.Visible = false;

			this.pnlAmount.Controls.Add(this.label1);
			this.pnlAmount.Controls.Add(this.nudAmount);
			this.pnlAmount.Location = new Point(12, 162);
			this.pnlAmount.Name = "pnlField5";
			this.pnlAmount.Size = new Size(357, 26);
			this.pnlAmount.TabIndex = 4;
			this.pnlAmount.Visible = false;

			this.lblCountTips.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lblCountTips.AutoSize = true;
			this.lblCountTips.ForeColor = SystemColors.ControlDarkDark;
			this.lblCountTips.Location = new Point(124, 193);
			this.lblCountTips.Name = "lblCountTips";
			this.lblCountTips.Size = new Size(41, 12);
			this.lblCountTips.TabIndex = 11;
			this.lblCountTips.Text = "";

			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(390, 251);
			this.Controls.Add(this.lblCountTips);
			this.Controls.Add(this.lblSeparator);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pnlAmount);
			this.Controls.Add(this.pnlCustomize);
			this.Controls.Add(this.pnlIDNumber);
			this.Controls.Add(this.pnlMobile);
			this.Controls.Add(this.pnlRealName);
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGuest";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "";
			this.Load += new EventHandler(this.frmGuest_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudAmount)).EndInit();
			this.pnlRealName.ResumeLayout(false);
			this.pnlRealName.PerformLayout();
			this.pnlMobile.ResumeLayout(false);
			this.pnlMobile.PerformLayout();
			this.pnlIDNumber.ResumeLayout(false);
			this.pnlIDNumber.PerformLayout();
			this.pnlCustomize.ResumeLayout(false);
			this.pnlCustomize.PerformLayout();
			this.pnlAmount.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

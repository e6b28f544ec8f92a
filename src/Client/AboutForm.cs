using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Properties;

namespace LuckyDraw.Client
{
	internal class AboutForm : Form
	{
		private IContainer components;

		private Label labelVersion;

		private TextBox textBoxDescription;

		private Button buttonOk;

		private PictureBox pictureBox;

		private LinkLabel linkLabelWebSite;

		private Label labelWebSite;

		private Label labelTitle;

		private LinkLabel linkLabelShop;

		private Label labelShop;

		private TextBox textBoxContact;

		private LinkLabel linkLabelCheckVersion;

		public string GetAssemblyTitle()
		{
			object[] array = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
			if (array.Length > 0)
			{
				AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)array[0];
				// An empty Title falls through to the file name, so the attribute never yields a
				// blank caption.
				if (assemblyTitleAttribute.Title != "")
				{
					return assemblyTitleAttribute.Title;
				}
			}
			// CodeBase is a URI, and only its last segment is kept without extension, so a path
			// ending in LuckyDraw.exe gives LuckyDraw.
			return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
		}

		public string GetVersionText()
		{
			int major = Assembly.GetExecutingAssembly().GetName().Version.Major;
			int minor = Assembly.GetExecutingAssembly().GetName().Version.Minor;
			// Major, minor and build fill slots 0 to 2 of the fetched format, and revision is
			// dropped; version 2.3.41 supplies 2, 3 and 41.
			return string.Format(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6256), new object[]
			{
				major,
				minor,
				Assembly.GetExecutingAssembly().GetName().Version.Build
			});
		}

		private void PictureBoxClick(object b, EventArgs e)
		{
			Common.OpenQQ();
		}

		private void WebSiteLinkClicked(object b, LinkLabelLinkClickedEventArgs e)
		{
			Common.OpenMainPage();
		}

		private void ShopLinkClicked(object b, LinkLabelLinkClickedEventArgs e)
		{
			Common.OpenTaoBao();
		}

		private void CheckVersionLinkClicked(object b, LinkLabelLinkClickedEventArgs e)
		{
			new CheckVersion(this.linkLabelCheckVersion);
		}

		private void AboutFormLoad(object b, EventArgs e)
		{
			if (StatsConfigs.Info.CopyRight)
			{
				return;
			}
			// Everything is hidden first so that the three lines after the loop can show just the
			// controls that should stay.
			foreach (Control control in this.Controls)
			{
				control.Visible = false;
			}
			this.labelTitle.Visible = true;
			this.buttonOk.Visible = true;
			this.textBoxDescription.Visible = true;
			this.textBoxDescription.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6282);
			this.labelTitle.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6306);
		}

		private void ButtonOkClick(object b, EventArgs e)
		{
			base.Close();
		}

		public AboutForm()
		{
			// Must come first, because the lines below write to controls that InitializeComponent
			// creates.
			this.InitializeComponent();
			this.labelTitle.Text = this.GetAssemblyTitle();
			this.labelVersion.Text = string.Format(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6240), this.GetVersionText());
			this.linkLabelWebSite.Text = Common.WebSite;
		}

		private void InitializeComponent()
		{
			this.labelVersion = new Label();
			this.textBoxDescription = new TextBox();
			this.buttonOk = new Button();
			this.pictureBox = new PictureBox();
			this.linkLabelWebSite = new LinkLabel();
			this.labelWebSite = new Label();
			this.labelTitle = new Label();
			this.linkLabelShop = new LinkLabel();
			this.labelShop = new Label();
			this.textBoxContact = new TextBox();
			this.linkLabelCheckVersion = new LinkLabel();
			((ISupportInitialize)this.pictureBox).BeginInit();
			this.SuspendLayout();
			this.labelVersion.AutoSize = true;
			this.labelVersion.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(0), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			this.labelVersion.Location = new Point(286, 42);
			this.labelVersion.Margin = new Padding(6, 0, 3, 0);
			this.labelVersion.MaximumSize = new Size(0, 16);
			this.labelVersion.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5636);
			this.labelVersion.Size = new Size(65, 12);
			this.labelVersion.TabIndex = 0;
			this.labelVersion.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5664);
			this.labelVersion.TextAlign = ContentAlignment.MiddleLeft;
			this.textBoxDescription.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(0), 12f);
			this.textBoxDescription.Location = new Point(31, 153);
			this.textBoxDescription.Margin = new Padding(6, 3, 3, 3);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5680);
			this.textBoxDescription.ReadOnly = true;
			this.textBoxDescription.ScrollBars = ScrollBars.Both;
			this.textBoxDescription.Size = new Size(355, 63);
			this.textBoxDescription.TabIndex = 23;
			this.textBoxDescription.TabStop = false;
			this.textBoxDescription.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5712);
			this.buttonOk.DialogResult = DialogResult.Cancel;
			this.buttonOk.Location = new Point(306, 225);
			this.buttonOk.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5746);
			this.buttonOk.Size = new Size(80, 28);
			this.buttonOk.TabIndex = 24;
			this.buttonOk.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5766);
			this.buttonOk.Click += new EventHandler(this.ButtonOkClick);
			this.pictureBox.ImageLocation = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5782);
			this.pictureBox.InitialImage = Resources.tail;
			this.pictureBox.Location = new Point(119, 123);
			this.pictureBox.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(4770);
			this.pictureBox.Size = new Size(83, 26);
			this.pictureBox.TabIndex = 25;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new EventHandler(this.PictureBoxClick);
			this.linkLabelWebSite.AutoSize = true;
			this.linkLabelWebSite.Cursor = Cursors.Hand;
			this.linkLabelWebSite.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(0), 11f);
			this.linkLabelWebSite.LinkBehavior = LinkBehavior.HoverUnderline;
			this.linkLabelWebSite.Location = new Point(96, 73);
			this.linkLabelWebSite.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5856);
			this.linkLabelWebSite.Size = new Size(183, 15);
			this.linkLabelWebSite.TabIndex = 26;
			this.linkLabelWebSite.TabStop = true;
			this.linkLabelWebSite.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5882);
			this.linkLabelWebSite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WebSiteLinkClicked);
			this.labelWebSite.AutoSize = true;
			this.labelWebSite.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(0), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.labelWebSite.Location = new Point(31, 73);
			this.labelWebSite.Margin = new Padding(6, 0, 3, 0);
			this.labelWebSite.MaximumSize = new Size(0, 16);
			this.labelWebSite.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(950);
			this.labelWebSite.Size = new Size(77, 14);
			this.labelWebSite.TabIndex = 21;
			this.labelWebSite.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5930);
			this.labelWebSite.TextAlign = ContentAlignment.MiddleLeft;
			this.labelTitle.AutoSize = true;
			this.labelTitle.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5944), 18f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
			this.labelTitle.Location = new Point(122, 30);
			this.labelTitle.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(4750);
			this.labelTitle.Size = new Size(163, 29);
			this.labelTitle.TabIndex = 27;
			this.labelTitle.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(5988);
			this.linkLabelShop.AutoSize = true;
			this.linkLabelShop.Cursor = Cursors.Hand;
			this.linkLabelShop.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(0), 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.linkLabelShop.LinkBehavior = LinkBehavior.HoverUnderline;
			this.linkLabelShop.Location = new Point(96, 100);
			this.linkLabelShop.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6004);
			this.linkLabelShop.Size = new Size(223, 15);
			this.linkLabelShop.TabIndex = 30;
			this.linkLabelShop.TabStop = true;
			this.linkLabelShop.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6026);
			this.linkLabelShop.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ShopLinkClicked);
			this.labelShop.AutoSize = true;
			this.labelShop.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(0), 10f);
			this.labelShop.Location = new Point(31, 101);
			this.labelShop.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6084);
			this.labelShop.Size = new Size(77, 14);
			this.labelShop.TabIndex = 31;
			this.labelShop.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6100);
			this.textBoxContact.BackColor = SystemColors.Control;
			this.textBoxContact.BorderStyle = BorderStyle.None;
			this.textBoxContact.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(0), 10f);
			this.textBoxContact.Location = new Point(34, 131);
			this.textBoxContact.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6114);
			this.textBoxContact.Size = new Size(90, 16);
			this.textBoxContact.TabIndex = 32;
			this.textBoxContact.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6134);
			this.linkLabelCheckVersion.AutoSize = true;
			this.linkLabelCheckVersion.Cursor = Cursors.Hand;
			this.linkLabelCheckVersion.DisabledLinkColor = Color.Black;
			this.linkLabelCheckVersion.Font = new Font(Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(0), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			this.linkLabelCheckVersion.LinkBehavior = LinkBehavior.HoverUnderline;
			this.linkLabelCheckVersion.LinkColor = Color.Red;
			this.linkLabelCheckVersion.Location = new Point(31, 230);
			this.linkLabelCheckVersion.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6158);
			this.linkLabelCheckVersion.Size = new Size(72, 13);
			this.linkLabelCheckVersion.TabIndex = 35;
			((Label)this.linkLabelCheckVersion).TabStop = true;
			this.linkLabelCheckVersion.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6192);
			this.linkLabelCheckVersion.LinkClicked += new LinkLabelLinkClickedEventHandler(this.CheckVersionLinkClicked);
			this.AcceptButton = this.buttonOk;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(421, 264);
			this.Controls.Add(this.linkLabelCheckVersion);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.textBoxContact);
			this.Controls.Add(this.linkLabelShop);
			this.Controls.Add(this.labelShop);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.linkLabelWebSite);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.labelWebSite);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.buttonOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6206);
			this.Padding = new Padding(9, 8, 9, 8);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = Strings.pHE9rLsXFiKkD2uXUY.Km7WfjQ3HZ(6232);
			this.Load += new EventHandler(this.AboutFormLoad);
			((ISupportInitialize)this.pictureBox).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		protected override void Dispose(bool b)
		{
			// Owned components are released only when b is true, meaning an explicit Dispose
			// rather than finalization.
			if (b && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(b);
		}
	}
}

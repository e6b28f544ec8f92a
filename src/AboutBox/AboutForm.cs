/*
 * Builds a fixed-size about dialog and fills it from the running assembly. The constructor first
 * lets InitializeComponent create and place the controls with designer placeholder text, then
 * overwrites the product name, version and web-site labels with values read at run time. The
 * product name comes from the assembly title attribute and falls back to the assembly file name;
 * the version line is formatted from the first three parts of the assembly version. Most property
 * writes go through small static helpers that take object arguments and cast them back, so a
 * mismatched argument fails with InvalidCastException at run time rather than at compile time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace AboutBox
{
	internal class AboutForm : Form
	{
		public AboutForm()
		{
			// Must run first, because the lines below write to controls that are only created
			// there and would throw NullReferenceException before it.
			InitializeComponent();
			SetControlText(labelProductName, GetProductName());
			// The format string's placeholder receives the result of GetVersionText, replacing the
			// placeholder text set in InitializeComponent.
			labelVersion.Text = (string)FormatText(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15680), GetVersionText());
			linkLabelWebSite.Text = Common.WebSite;
			// The instance is not kept in a field; the update link is handed to it at
			// construction.
			new CheckVersion(linkLabelUpdate);
		}

		public string GetProductName()
		{
			// Reads AssemblyTitleAttribute from the executing assembly without inheritance; the
			// helper returns object, so the array is cast back here.
			object[] attributes = (object[])GetAssemblyAttributes(GetExecutingAssemblyObject(), typeof(AssemblyTitleAttribute), false);
			if (attributes.Length > 0)
			{
				AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
				// A blank title is treated as missing and falls through to the file-name fallback
				// below.
				if (IsNotEqualString(GetAssemblyTitle(titleAttribute), ""))
				{
					return titleAttribute.Title;
				}
			}
			return (string)GetFileBaseName(((Assembly)GetExecutingAssemblyObject()).CodeBase);
		}

		public string GetVersionText()
		{
			Version version = (Version)GetAssemblyNameVersion(GetAssemblyName(GetExecutingAssemblyObject()));
			return (string)FormatVersionText(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15696), version.Major, GetVersionMinor(version), GetVersionBuild(version));
		}

		private void PictureBoxQQ_Click(object sender, EventArgs e)
		{
			Common.OpenQQ();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LinkLabelWebSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Common.OpenMainPage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LinkLabelShop_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Common.OpenTaoBao();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LinkLabelUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only when managed disposal is requested and it
			// exists, while base disposal always runs.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, sets fonts, positions, tab order and texts, wires the click
		/// handlers and adds the controls to the form. BeginInit on the picture box and
		/// SuspendLayout on the form open the work, and EndInit, ResumeLayout(false) and
		/// PerformLayout close it, so layout runs once after all properties are in place. buttonOk
		/// returns DialogResult.Cancel and is also the AcceptButton, so pressing Enter or clicking
		/// it closes a modal instance with Cancel.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			labelVersion = new Label();
			textBoxDescription = new TextBox();
			buttonOk = new Button();
			pictureBoxQQ = new PictureBox();
			linkLabelWebSite = new LinkLabel();
			labelWebSite = new Label();
			labelProductName = new Label();
			linkLabelShop = new LinkLabel();
			labelShop = new Label();
			textBoxContact = new TextBox();
			linkLabelUpdate = new LinkLabel();
			BeginInitControl(pictureBoxQQ);
			SuspendControlLayout(this);

			labelVersion.AutoSize = true;
			SetControlFont(labelVersion, new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1328), 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)134));
			SetControlLocation(labelVersion, new Point(286, 42));
			SetControlMargin(labelVersion, new Padding(6, 0, 3, 0));
			SetControlMaximumSize(labelVersion, new Size(0, 16));
			SetControlName(labelVersion, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15722));
			SetControlSize(labelVersion, new Size(65, 12));
			SetControlTabIndex(labelVersion, 0);
			labelVersion.Text = Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15750);
			SetLabelTextAlign(labelVersion, ContentAlignment.MiddleLeft);

			SetControlFont(textBoxDescription, new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1328), 12f));
			textBoxDescription.Location = new Point(31, 153);
			SetControlMargin(textBoxDescription, new Padding(6, 3, 3, 3));
			SetTextBoxMultiline(textBoxDescription, true);
			SetControlName(textBoxDescription, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15766));
			SetTextBoxReadOnly(textBoxDescription, true);
			SetTextBoxScrollBars(textBoxDescription, ScrollBars.Both);
			SetControlSize(textBoxDescription, new Size(355, 63));
			textBoxDescription.TabIndex = 23;
			SetControlTabStop(textBoxDescription, false);
			SetControlText(textBoxDescription, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15806));

			SetButtonDialogResult(buttonOk, DialogResult.Cancel);
			SetControlLocation(buttonOk, new Point(306, 225));
			SetControlName(buttonOk, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15840));
			buttonOk.Size = new Size(80, 28);
			SetControlTabIndex(buttonOk, 24);
			SetControlText(buttonOk, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15860));

			SetPictureImageLocation(pictureBoxQQ, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15876));
			SetPictureInitialImage(pictureBoxQQ, GetLogoImage());
			SetControlLocation(pictureBoxQQ, new Point(119, 123));
			SetControlName(pictureBoxQQ, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15950));
			SetControlSize(pictureBoxQQ, new Size(83, 26));
			pictureBoxQQ.TabIndex = 25;
			SetPictureTabStop(pictureBoxQQ, false);
			AddControlClick(pictureBoxQQ, new EventHandler(PictureBoxQQ_Click));

			SetControlAutoSize(linkLabelWebSite, true);
			SetControlCursor(linkLabelWebSite, GetHandCursor());
			SetControlFont(linkLabelWebSite, new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1328), 11f));
			SetLinkLabelBehavior(linkLabelWebSite, LinkBehavior.HoverUnderline);
			SetControlLocation(linkLabelWebSite, new Point(96, 73));
			SetControlName(linkLabelWebSite, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15104));
			SetControlSize(linkLabelWebSite, new Size(183, 15));
			SetControlTabIndex(linkLabelWebSite, 26);
			SetLabelTabStop(linkLabelWebSite, true);
			SetControlText(linkLabelWebSite, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15130));
			linkLabelWebSite.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabelWebSite_LinkClicked);

			SetControlAutoSize(labelWebSite, true);
			SetControlFont(labelWebSite, new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1328), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)134));
			SetControlLocation(labelWebSite, new Point(31, 73));
			SetControlMargin(labelWebSite, new Padding(6, 0, 3, 0));
			labelWebSite.MaximumSize = new Size(0, 16);
			SetControlName(labelWebSite, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1200));
			SetControlSize(labelWebSite, new Size(77, 14));
			SetControlTabIndex(labelWebSite, 21);
			SetControlText(labelWebSite, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15976));
			SetLabelTextAlign(labelWebSite, ContentAlignment.MiddleLeft);

			SetControlAutoSize(labelProductName, true);
			SetControlFont(labelProductName, new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(8224), 18f, FontStyle.Bold, GraphicsUnit.Point, (byte)134));
			SetControlLocation(labelProductName, new Point(122, 30));
			SetControlName(labelProductName, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15990));
			SetControlSize(labelProductName, new Size(163, 29));
			SetControlTabIndex(labelProductName, 27);
			labelProductName.Text = Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(16014);

			SetControlAutoSize(linkLabelShop, true);
			linkLabelShop.Cursor = (Cursor)GetHandCursor();
			linkLabelShop.Font = new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1328), 11f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			linkLabelShop.LinkBehavior = LinkBehavior.HoverUnderline;
			SetControlLocation(linkLabelShop, new Point(96, 100));
			SetControlName(linkLabelShop, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(14716));
			linkLabelShop.Size = new Size(223, 15);
			SetControlTabIndex(linkLabelShop, 30);
			SetLabelTabStop(linkLabelShop, true);
			SetControlText(linkLabelShop, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15296));
			AddLinkLabelClicked(linkLabelShop, new LinkLabelLinkClickedEventHandler(LinkLabelShop_LinkClicked));

			SetControlAutoSize(labelShop, true);
			SetControlFont(labelShop, new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1328), 10f));
			SetControlLocation(labelShop, new Point(31, 101));
			labelShop.Name = Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1160);
			SetControlSize(labelShop, new Size(77, 14));
			SetControlTabIndex(labelShop, 31);
			SetControlText(labelShop, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15382));

			SetControlBackColor(textBoxContact, GetControlColor());
			SetTextBoxBorderStyle(textBoxContact, BorderStyle.None);
			SetControlFont(textBoxContact, new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1328), 10f));
			textBoxContact.Location = new Point(34, 131);
			SetControlName(textBoxContact, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(2254));
			SetControlSize(textBoxContact, new Size(90, 16));
			textBoxContact.TabIndex = 32;
			textBoxContact.Text = Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(16030);

			SetControlAutoSize(linkLabelUpdate, true);
			SetControlCursor(linkLabelUpdate, Cursors.Hand);
			linkLabelUpdate.DisabledLinkColor = Color.Black;
			linkLabelUpdate.Font = new Font(Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(1328), 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
			SetLinkLabelBehavior(linkLabelUpdate, LinkBehavior.HoverUnderline);
			SetLinkLabelColor(linkLabelUpdate, GetLinkColor());
			SetControlLocation(linkLabelUpdate, new Point(31, 230));
			SetControlName(linkLabelUpdate, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15588));
			linkLabelUpdate.Size = new Size(72, 13);
			SetControlTabIndex(linkLabelUpdate, 35);
			SetLabelTabStop(linkLabelUpdate, true);
			SetControlText(linkLabelUpdate, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(15646));
			AddLinkLabelClicked(linkLabelUpdate, new LinkLabelLinkClickedEventHandler(LinkLabelUpdate_LinkClicked));

			SetFormAcceptButton(this, buttonOk);
			SetContainerAutoScaleDimensions(this, new SizeF(6f, 12f));
			SetContainerAutoScaleMode(this, AutoScaleMode.Font);
			SetFormClientSize(this, new Size(421, 264));
			AddControlToCollection(this.Controls, linkLabelUpdate);
			this.Controls.Add(pictureBoxQQ);
			this.Controls.Add(textBoxContact);
			((Control.ControlCollection)GetControls(this)).Add(linkLabelShop);
			((Control.ControlCollection)GetControls(this)).Add(labelShop);
			this.Controls.Add(labelProductName);
			AddControlToCollection(GetControls(this), linkLabelWebSite);
			AddControlToCollection(GetControls(this), labelVersion);
			((Control.ControlCollection)GetControls(this)).Add(labelWebSite);
			AddControlToCollection(GetControls(this), textBoxDescription);
			AddControlToCollection(GetControls(this), buttonOk);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			SetFormMaximizeBox(this, false);
			MinimizeBox = false;
			SetControlNameText(this, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(16054));
			Padding = new Padding(9, 8, 9, 8);
			SetFormShowIcon(this, false);
			SetFormShowInTaskbar(this, false);
			SetFormStartPosition(this, FormStartPosition.CenterParent);
			SetControlText(this, Uvfr4C02WdgfZMBkbm9.NYjaLt05l50OGDUicTv.Bh3Z6p2Qhg(10028));
			((ISupportInitialize)pictureBoxQQ).EndInit();
			this.ResumeLayout(false);
			PerformControlLayout(this);
		}

		/// <summary>
		/// Casts text to string; a non-string argument throws InvalidCastException, while null is
		/// passed through to the Text setter.
		/// </summary>
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		/// <summary>
		/// Single-argument string.Format, so the format may only reference index 0 or it throws
		/// FormatException.
		/// </summary>
		internal static object FormatText(object format, object arg)
		{
			return string.Format((string)format, arg);
		}

		internal static object GetExecutingAssemblyObject()
		{
			return Assembly.GetExecutingAssembly();
		}

		internal static object GetAssemblyAttributes(object assembly, Type attributeType, bool inherit)
		{
			return ((Assembly)assembly).GetCustomAttributes(attributeType, inherit);
		}

		internal static object GetAssemblyTitle(object attribute)
		{
			return ((AssemblyTitleAttribute)attribute).Title;
		}

		/// <summary>
		/// Uses string equality, which compares contents ordinally rather than references.
		/// </summary>
		internal static bool IsNotEqualString(object left, object right)
		{
			return (string)left != (string)right;
		}

		internal static object GetFileBaseName(object path)
		{
			return Path.GetFileNameWithoutExtension((string)path);
		}

		internal static object GetAssemblyName(object assembly)
		{
			return ((Assembly)assembly).GetName();
		}

		internal static object GetAssemblyNameVersion(object assemblyName)
		{
			return ((AssemblyName)assemblyName).Version;
		}

		internal static int GetVersionMinor(object version)
		{
			return ((Version)version).Minor;
		}

		internal static int GetVersionBuild(object version)
		{
			return ((Version)version).Build;
		}

		/// <summary>
		/// Three-argument string.Format; the int parts of the version are boxed when passed as
		/// object.
		/// </summary>
		internal static object FormatVersionText(object format, object arg0, object arg1, object arg2)
		{
			return string.Format((string)format, arg0, arg1, arg2);
		}

		internal static void BeginInitControl(object control)
		{
			((ISupportInitialize)control).BeginInit();
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		internal static void SetControlMargin(object control, Padding margin)
		{
			((Control)control).Margin = margin;
		}

		internal static void SetControlMaximumSize(object control, Size size)
		{
			((Control)control).MaximumSize = size;
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetControlTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
		{
			((Label)label).TextAlign = alignment;
		}

		internal static void SetTextBoxMultiline(object textBox, bool multiline)
		{
			((TextBoxBase)textBox).Multiline = multiline;
		}

		internal static void SetTextBoxReadOnly(object textBox, bool readOnly)
		{
			((TextBoxBase)textBox).ReadOnly = readOnly;
		}

		internal static void SetTextBoxScrollBars(object textBox, ScrollBars scrollBars)
		{
			((TextBox)textBox).ScrollBars = scrollBars;
		}

		internal static void SetControlTabStop(object control, bool tabStop)
		{
			((Control)control).TabStop = tabStop;
		}

		internal static void SetButtonDialogResult(object button, DialogResult result)
		{
			((Button)button).DialogResult = result;
		}

		internal static void SetPictureImageLocation(object pictureBox, object location)
		{
			((PictureBox)pictureBox).ImageLocation = (string)location;
		}

		/// <summary>
		/// Supplies the image the picture box shows while its ImageLocation is still loading.
		/// </summary>
		internal static object GetLogoImage()
		{
			return LuckyDraw.Properties.Resources.yQTu9RPFTA();
		}

		internal static void SetPictureInitialImage(object pictureBox, object image)
		{
			((PictureBox)pictureBox).InitialImage = (Image)image;
		}

		internal static void SetPictureTabStop(object pictureBox, bool tabStop)
		{
			((PictureBox)pictureBox).TabStop = tabStop;
		}

		internal static void AddControlClick(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetControlAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}

		internal static object GetHandCursor()
		{
			return Cursors.Hand;
		}

		internal static void SetControlCursor(object control, object cursor)
		{
			((Control)control).Cursor = (Cursor)cursor;
		}

		internal static void SetLinkLabelBehavior(object linkLabel, LinkBehavior behavior)
		{
			((LinkLabel)linkLabel).LinkBehavior = behavior;
		}

		internal static void SetLabelTabStop(object label, bool tabStop)
		{
			((Label)label).TabStop = tabStop;
		}

		internal static void AddLinkLabelClicked(object linkLabel, object handler)
		{
			((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static Color GetControlColor()
		{
			return SystemColors.Control;
		}

		internal static void SetControlBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static void SetTextBoxBorderStyle(object textBox, BorderStyle borderStyle)
		{
			((TextBoxBase)textBox).BorderStyle = borderStyle;
		}

		/// <summary>
		/// Normal link color for the update link; its disabled color is set separately to black.
		/// </summary>
		internal static Color GetLinkColor()
		{
			return Color.Red;
		}

		internal static void SetLinkLabelColor(object linkLabel, Color color)
		{
			((LinkLabel)linkLabel).LinkColor = color;
		}

		internal static void SetFormAcceptButton(object form, object button)
		{
			((Form)form).AcceptButton = (IButtonControl)button;
		}

		internal static void SetContainerAutoScaleDimensions(object container, SizeF dimensions)
		{
			((ContainerControl)container).AutoScaleDimensions = dimensions;
		}

		internal static void SetContainerAutoScaleMode(object container, AutoScaleMode mode)
		{
			((ContainerControl)container).AutoScaleMode = mode;
		}

		internal static void SetFormClientSize(object form, Size size)
		{
			((Form)form).ClientSize = size;
		}

		/// <summary>
		/// Adding a control parents it to the form, and the order of Add calls in
		/// InitializeComponent sets the z-order, with the first added on top.
		/// </summary>
		internal static void AddControlToCollection(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void SetFormMaximizeBox(object form, bool maximizeBox)
		{
			((Form)form).MaximizeBox = maximizeBox;
		}

		/// <summary>
		/// Same effect as SetControlName, used here for the form's own Name.
		/// </summary>
		internal static void SetControlNameText(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetFormShowIcon(object form, bool showIcon)
		{
			((Form)form).ShowIcon = showIcon;
		}

		internal static void SetFormShowInTaskbar(object form, bool showInTaskbar)
		{
			((Form)form).ShowInTaskbar = showInTaskbar;
		}

		internal static void SetFormStartPosition(object form, FormStartPosition position)
		{
			((Form)form).StartPosition = position;
		}

		/// <summary>
		/// Forces a layout pass, needed because ResumeLayout(false) resumes without laying out.
		/// </summary>
		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		/// <summary>
		/// Disposed in Dispose only when it is not null.
		/// </summary>
		private IContainer components;

		private Label labelVersion;

		private TextBox textBoxDescription;

		private Button buttonOk;

		private PictureBox pictureBoxQQ;

		private LinkLabel linkLabelWebSite;

		private Label labelWebSite;

		private Label labelProductName;

		private LinkLabel linkLabelShop;

		private Label labelShop;

		private TextBox textBoxContact;

		/// <summary>
		/// Created in InitializeComponent, then handed to CheckVersion in the constructor.
		/// </summary>
		private LinkLabel linkLabelUpdate;
	}
}

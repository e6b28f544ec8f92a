using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using LuckyDraw.Properties;

namespace LuckyDraw
{
	public partial class frmMain : Form
	{
		/// <summary>
		/// Returns the start form's instance typed as object, so callers must cast it back before
		/// using frmStart members.
		/// </summary>
		internal static object GetInstance()
		{
			return frmStart.GetInstance();
		}

		internal static void Show(Control b)
		{
			b.Show();
		}

		internal static void Activate(Form b)
		{
			b.Activate();
		}

		/// <summary>
		/// Removing a handler that was never added does nothing, so unbinding before binding keeps
		/// a handler from being attached twice.
		/// </summary>
		internal static void remove_MouseMove(Control b, MouseEventHandler e)
		{
			b.MouseMove -= e;
		}

		internal static void add_MouseMove(Control b, MouseEventHandler e)
		{
			b.MouseMove += e;
		}

		internal static void set_MainMenuAutoHide(ConfigInfo b, bool value)
		{
			b.MainMenuAutoHide = value;
		}

		internal static int get_X(MouseEventArgs b)
		{
			return b.X;
		}

		internal static int get_Width(Control b)
		{
			return b.Width;
		}

		internal static int get_Y(MouseEventArgs b)
		{
			return b.Y;
		}

		internal static int get_Height(Control b)
		{
			return b.Height;
		}

		internal static DialogResult Show(string b, string e, MessageBoxButtons g, MessageBoxIcon m, MessageBoxDefaultButton o)
		{
			return MessageBox.Show(b, e, g, m, o);
		}

		internal static DialogResult Show(IWin32Window b, string e, string g, MessageBoxButtons m, MessageBoxIcon o, MessageBoxDefaultButton p)
		{
			return MessageBox.Show(b, e, g, m, o, p);
		}

		internal static void CancelWinners(Persons b)
		{
			b.CancelWinners();
		}

		internal static bool DeleteTop()
		{
			return WinLog.DeleteTop();
		}

		internal static object get_Items(ToolStrip b)
		{
			return b.Items;
		}

		/// <summary>
		/// Returns a non-generic enumerator as object. The caller casts it to IEnumerator, walks it
		/// with MoveNext and Current, and releases it through the IDisposable forwarder below when
		/// it implements that interface.
		/// </summary>
		internal static object GetEnumerator(System.Windows.Forms.Layout.ArrangedElementCollection b)
		{
			return b.GetEnumerator();
		}

		internal static object get_Current(IEnumerator b)
		{
			return b.Current;
		}

		internal static object get_Name(ToolStripItem b)
		{
			return b.Name;
		}

		internal static void set_Enabled(ToolStripItem b, bool e)
		{
			b.Enabled = e;
		}

		internal static bool MoveNext(IEnumerator b)
		{
			return b.MoveNext();
		}

		internal static void Dispose(IDisposable b)
		{
			b.Dispose();
		}

		internal static void IsContinuCheckZhuCeForMain()
		{
			Crypto.IsContinuCheckZhuCeForMain();
		}

		/// <summary>
		/// Both arguments arrive as object and are cast here. A non-delegate or a non-array
		/// argument throws InvalidCastException at this point rather than inside the control.
		/// BeginInvoke also needs the control's window handle to exist already.
		/// </summary>
		internal static object BeginInvoke(Control b, object e, object g)
		{
			return b.BeginInvoke((Delegate)e, (object[])g);
		}

		internal static void WriteLog(string b)
		{
			LogFile.WriteLog(b);
		}

		internal static object get_PrizeItem(PrizeInfo b)
		{
			return b.PrizeItem;
		}

		internal static object get_PrizeName(PrizeInfo b)
		{
			return b.PrizeName;
		}

		internal static object get_Tag(Control b)
		{
			return b.Tag;
		}

		internal static int GetDrawedPrizeCount(PrizeInfo b)
		{
			return b.GetDrawedPrizeCount();
		}

		internal static object GetPrizeImage(PrizeInfo b)
		{
			return b.GetPrizeImage();
		}

		/// <summary>
		/// Assigning a new image does not dispose the one it replaces, so the previous image stays
		/// alive until disposed elsewhere.
		/// </summary>
		internal static void set_Image(PictureBox b, object e)
		{
			b.Image = (Image)e;
		}

		internal static void set_Visible(ToolStripDropDown b, bool e)
		{
			b.Visible = e;
		}

		internal static void remove_Click(Control b, EventHandler e)
		{
			b.Click -= e;
		}

		internal static void ContrlBindEvent(MainCtrlsLayout b, Form e)
		{
			b.ContrlBindEvent(e);
		}

		internal static void set_ShowScrollText(JumpPanel b, bool value)
		{
			b.ShowScrollText = value;
		}

		internal static void add_Click(Control b, EventHandler e)
		{
			b.Click += e;
		}

		internal static void InitGraphics(JumpPanel b)
		{
			b.InitGraphics();
		}

		/// <summary>
		/// Passes the screen bounds, window size, location, minimized flag and closing flag
		/// straight through. The order of the two flags has to match the target method.
		/// </summary>
		internal static void SaveScreenResolution(MainCtrlsLayout b, Rectangle screenRect, Size frmSize, Point frmLocation, bool frmWindowStateMinimized, bool isWinClosing)
		{
			b.SaveScreenResolution(screenRect, frmSize, frmLocation, frmWindowStateMinimized, isWinClosing);
		}

		internal static void SaveContrlConfig(MainCtrlsLayout b, Form e)
		{
			b.SaveContrlConfig(e);
		}

		internal static bool CheckRuntimeGuard()
		{
			return RuntimeGuard.Check();
		}

		internal static int GetControlWidth(Control b)
		{
			return b.Width;
		}

		internal static int GetControlHeight(Control b)
		{
			return b.Height;
		}

		internal static void add_MouseDown(ToolStripItem b, MouseEventHandler e)
		{
			b.MouseDown += e;
		}

		internal static void add_KeyPress(ToolStripControlHost b, KeyPressEventHandler e)
		{
			b.KeyPress += e;
		}

		internal static void remove_MouseDown(ToolStripItem b, MouseEventHandler e)
		{
			b.MouseDown -= e;
		}

		internal static void remove_KeyPress(ToolStripControlHost b, KeyPressEventHandler e)
		{
			b.KeyPress -= e;
		}

		internal static void remove_Leave(ToolStripControlHost b, EventHandler e)
		{
			b.Leave -= e;
		}

		/// <summary>
		/// The second argument is the regex pattern and the first is the input. Swapping them tests
		/// the wrong string, and a null for either throws ArgumentNullException.
		/// </summary>
		internal static bool IsMatch(string b, string e)
		{
			return Regex.IsMatch(b, e);
		}

		/// <summary>
		/// Returns a new trimmed string as object, and a null input throws NullReferenceException.
		/// </summary>
		internal static object Trim(string b)
		{
			return b.Trim();
		}

		internal static Size get_MinimumSize(Control b)
		{
			return b.MinimumSize;
		}

		internal static void set_Width(Control b, int e)
		{
			b.Width = e;
		}

		/// <summary>
		/// int.Parse throws FormatException on empty or non-numeric text and OverflowException
		/// outside the Int32 range. A leading or trailing space is accepted, but a decimal point is
		/// not.
		/// </summary>
		internal static int Parse(string b)
		{
			return int.Parse(b);
		}

		internal static void set_Height(Control b, int e)
		{
			b.Height = e;
		}

		internal static DialogResult Show(string b, string e)
		{
			return MessageBox.Show(b, e);
		}

		internal static char get_KeyChar(KeyPressEventArgs b)
		{
			return b.KeyChar;
		}

		/// <summary>
		/// char.IsDigit accepts any Unicode decimal digit, not only '0' to '9'. Text let through a
		/// key filter built on this can still fail a later parse.
		/// </summary>
		internal static bool IsDigit(char b)
		{
			return char.IsDigit(b);
		}

		/// <summary>
		/// Setting Handled to true drops the typed character, which is how a key filter rejects
		/// input.
		/// </summary>
		internal static void set_Handled(KeyPressEventArgs b, bool e)
		{
			b.Handled = e;
		}

		internal static object FromImage(string b)
		{
			return ImagePro.FromImage(b);
		}

		/// <summary>
		/// The object is cast to Image. Passing null clears the background, and any other non-image
		/// type throws InvalidCastException.
		/// </summary>
		internal static void set_BackgroundImage(Control b, object e)
		{
			b.BackgroundImage = (Image)e;
		}

		internal static Color get_White()
		{
			return Color.White;
		}

		internal static Rectangle get_ClipRectangle(PaintEventArgs b)
		{
			return b.ClipRectangle;
		}

		/// <summary>
		/// The pen arrives as object and is cast. A rectangle drawn this way covers width + 1 by
		/// height + 1 pixels, so a border that fills a 100 by 50 clip rectangle is drawn with 99
		/// and 49.
		/// </summary>
		internal static void DrawRectangle(Graphics b, object e, int g, int m, int o, int p)
		{
			b.DrawRectangle((Pen)e, g, m, o, p);
		}

		internal static void set_TmrEnabled(JumpPanel b, bool value)
		{
			b.TmrEnabled = value;
		}

		internal static void Close(Form b)
		{
			b.Close();
		}

		internal static void SetButtonActiveState(frmStart b, bool mainFormIsActived)
		{
			b.SetButtonActiveState(mainFormIsActived);
		}

		internal static bool get_InstanceIsNotNull()
		{
			return frmStart.InstanceIsNotNull;
		}

		/// <summary>
		/// Turns a metadata token into a type handle through MetadataTokenResolver. The token must
		/// belong to this assembly.
		/// </summary>
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return LuckyDraw.Metadata.MetadataTokenResolver.GetTypeHandle(token);
		}

		/// <summary>
		/// A default (empty) handle passed here yields null rather than a type.
		/// </summary>
		internal static Type GetTypeFromHandle(RuntimeTypeHandle b)
		{
			return Type.GetTypeFromHandle(b);
		}

		internal static void SuspendLayout(Control b)
		{
			b.SuspendLayout();
		}

		internal static void BeginInit(ISupportInitialize b)
		{
			b.BeginInit();
		}

		internal static void SuspendControlLayout(Control b)
		{
			b.SuspendLayout();
		}

		internal static void add_Click(ToolStripItem b, EventHandler e)
		{
			b.Click += e;
		}

		/// <summary>
		/// The array is cast from object. Items that already belong to another strip are moved into
		/// this collection.
		/// </summary>
		internal static void AddRange(ToolStripItemCollection b, object e)
		{
			b.AddRange((ToolStripItem[])e);
		}

		internal static void set_Size(Control b, Size e)
		{
			b.Size = e;
		}

		internal static void set_CheckOnClick(ToolStripMenuItem b, bool e)
		{
			b.CheckOnClick = e;
		}

		internal static void set_CheckState(ToolStripMenuItem b, CheckState e)
		{
			b.CheckState = e;
		}

		/// <summary>
		/// The name is cast from object, so a non-string value throws InvalidCastException. Lookups
		/// of toolbar items by name rely on it.
		/// </summary>
		internal static void set_Name(ToolStripItem b, object e)
		{
			b.Name = (string)e;
		}

		internal static void set_Size(ToolStripItem b, Size e)
		{
			b.Size = e;
		}

		internal static void set_AutoSize(Control b, bool e)
		{
			b.AutoSize = e;
		}

		internal static Color get_Transparent()
		{
			return Color.Transparent;
		}

		internal static void set_Font(Control b, object e)
		{
			b.Font = (Font)e;
		}

		/// <summary>
		/// Names set here are what get_Name comparisons and layout saving can match against.
		/// </summary>
		internal static void set_Name(Control b, object e)
		{
			b.Name = (string)e;
		}

		internal static void set_TabIndex(Control b, int e)
		{
			b.TabIndex = e;
		}

		internal static void set_Tag(Control b, object e)
		{
			b.Tag = e;
		}

		internal static void set_TextAlign(Label b, ContentAlignment e)
		{
			b.TextAlign = e;
		}

		internal static Color get_Window()
		{
			return SystemColors.Window;
		}

		internal static void set_ForeColor(Control b, Color e)
		{
			b.ForeColor = e;
		}

		internal static Color get_Yellow()
		{
			return Color.Yellow;
		}

		internal static void set_Location(Control b, Point e)
		{
			b.Location = e;
		}

		internal static void set_BackgroundImageLayout(Control b, ImageLayout e)
		{
			b.BackgroundImageLayout = e;
		}

		internal static void set_TabStop(Control b, bool e)
		{
			b.TabStop = e;
		}

		internal static void set_UseVisualStyleBackColor(ButtonBase b, bool e)
		{
			b.UseVisualStyleBackColor = e;
		}

		internal static void set_Dock(Control b, DockStyle e)
		{
			b.Dock = e;
		}

		internal static object get_DropDownItems(ToolStripDropDownItem b)
		{
			return b.DropDownItems;
		}

		internal static void add_DropDownClosed(ToolStripDropDownItem b, EventHandler e)
		{
			b.DropDownClosed += e;
		}

		internal static object log_main_32x25()
		{
			return Resources.log_main_32x25;
		}

		internal static object menu_48x777()
		{
			return Resources.menu_48x777;
		}

		internal static object ToolbarImage()
		{
			return Resources.ToolbarImage;
		}

		internal static void set_Image(ToolStripItem b, object e)
		{
			b.Image = (Image)e;
		}

		internal static void set_Anchor(Control b, AnchorStyles e)
		{
			b.Anchor = e;
		}

		internal static void set_DisplayStyle(ToolStripItem b, ToolStripItemDisplayStyle e)
		{
			b.DisplayStyle = e;
		}

		/// <summary>
		/// The key is cast to string, and a key missing from the resource set gives null rather
		/// than throwing.
		/// </summary>
		internal static object GetObject(System.Resources.ResourceManager b, object e)
		{
			return b.GetObject((string)e);
		}

		internal static void set_ImageTransparentColor(ToolStripItem b, Color e)
		{
			b.ImageTransparentColor = e;
		}

		internal static Color get_Magenta()
		{
			return Color.Magenta;
		}

		internal static void set_ToolTipText(ToolStripItem b, object e)
		{
			b.ToolTipText = (string)e;
		}

		/// <summary>
		/// MaxLength caps only what is typed or pasted, not text set from code.
		/// </summary>
		internal static void set_MaxLength(ToolStripTextBox b, int e)
		{
			b.MaxLength = e;
		}

		internal static void set_SizeMode(PictureBox b, PictureBoxSizeMode e)
		{
			b.SizeMode = e;
		}

		internal static void set_TabIndex(PictureBox b, int e)
		{
			b.TabIndex = e;
		}
	}
}

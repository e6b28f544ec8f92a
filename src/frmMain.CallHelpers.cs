/*
 * Static forwarders for frmMain, each passing its arguments straight to one framework or
 * application member and returning that member's result, so callers reach properties, events,
 * message boxes and application services through plain method calls. None of them hold state or
 * check arguments. Wrappers around an instance member throw NullReferenceException when that
 * target is null. Those taking object cast it to the real type first, so a value of the wrong type
 * throws InvalidCastException. Several getters return object, leaving the caller to cast the value
 * back.
 */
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
		/// The frmStart instance comes back typed as object, so the caller must cast it before
		/// using any form members.
		/// </summary>
		internal static object GetInstance()
		{
			return frmStart.GetInstance();
		}

		/// <summary>
		/// Show has four overloads here; C# picks this one for a single Control argument and the
		/// MessageBox variants when strings are passed.
		/// </summary>
		internal static void Show(Control control)
		{
			control.Show();
		}

		internal static void Activate(Form form)
		{
			form.Activate();
		}

		/// <summary>
		/// Removal only detaches a delegate equal to the one given to add_MouseMove; removing one
		/// that was never added does nothing.
		/// </summary>
		internal static void remove_MouseMove(Control control, MouseEventHandler handler)
		{
			control.MouseMove -= handler;
		}

		internal static void add_MouseMove(Control control, MouseEventHandler handler)
		{
			control.MouseMove += handler;
		}

		internal static void set_MainMenuAutoHide(ConfigInfo config, bool value)
		{
			config.MainMenuAutoHide = value;
		}

		/// <summary>
		/// X and Y are in the client coordinates of the control that raised the mouse event, not
		/// screen coordinates.
		/// </summary>
		internal static int get_X(MouseEventArgs args)
		{
			return args.X;
		}

		/// <summary>
		/// Same result as GetControlWidth; the two are interchangeable.
		/// </summary>
		internal static int get_Width(Control control)
		{
			return control.Width;
		}

		internal static int get_Y(MouseEventArgs args)
		{
			return args.Y;
		}

		internal static int get_Height(Control control)
		{
			return control.Height;
		}

		internal static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}

		/// <summary>
		/// Passing an owner makes the box modal to that window rather than to whatever window is
		/// active.
		/// </summary>
		internal static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
		}

		internal static void CancelWinners(Persons persons)
		{
			persons.CancelWinners();
		}

		internal static bool DeleteTop()
		{
			return WinLog.DeleteTop();
		}

		/// <summary>
		/// The ToolStripItemCollection comes back as object; it derives from
		/// ArrangedElementCollection, so it can be cast and passed to GetEnumerator.
		/// </summary>
		internal static object get_Items(ToolStrip toolStrip)
		{
			return toolStrip.Items;
		}

		internal static object GetEnumerator(System.Windows.Forms.Layout.ArrangedElementCollection collection)
		{
			return collection.GetEnumerator();
		}

		/// <summary>
		/// Current is only meaningful after MoveNext has returned true; reading it before the first
		/// MoveNext or after the last throws or gives an undefined value.
		/// </summary>
		internal static object get_Current(IEnumerator enumerator)
		{
			return enumerator.Current;
		}

		internal static object get_Name(ToolStripItem item)
		{
			return item.Name;
		}

		internal static void set_Enabled(ToolStripItem item, bool enabled)
		{
			item.Enabled = enabled;
		}

		internal static bool MoveNext(IEnumerator enumerator)
		{
			return enumerator.MoveNext();
		}

		/// <summary>
		/// Takes IDisposable, so a non-generic enumerator has to be tested or cast before it can be
		/// passed here.
		/// </summary>
		internal static void Dispose(IDisposable disposable)
		{
			disposable.Dispose();
		}

		internal static void IsContinuCheckZhuCeForMain()
		{
			Crypto.IsContinuCheckZhuCeForMain();
		}

		/// <summary>
		/// Queues the delegate on the control's UI thread and returns the IAsyncResult as object
		/// immediately, without waiting. A null args array casts fine and means the delegate takes
		/// no arguments.
		/// </summary>
		internal static object BeginInvoke(Control control, object method, object args)
		{
			return control.BeginInvoke((Delegate)method, (object[])args);
		}

		internal static void WriteLog(string message)
		{
			LogFile.WriteLog(message);
		}

		internal static object get_PrizeItem(PrizeInfo prize)
		{
			return prize.PrizeItem;
		}

		internal static object get_PrizeName(PrizeInfo prize)
		{
			return prize.PrizeName;
		}

		internal static object get_Tag(Control control)
		{
			return control.Tag;
		}

		internal static int GetDrawedPrizeCount(PrizeInfo prize)
		{
			return prize.GetDrawedPrizeCount();
		}

		internal static object GetPrizeImage(PrizeInfo prize)
		{
			return prize.GetPrizeImage();
		}

		/// <summary>
		/// The cast accepts null, so passing null clears the picture.
		/// </summary>
		internal static void set_Image(PictureBox pictureBox, object image)
		{
			pictureBox.Image = (Image)image;
		}

		internal static void set_Visible(ToolStripDropDown dropDown, bool visible)
		{
			dropDown.Visible = visible;
		}

		internal static void remove_Click(Control control, EventHandler handler)
		{
			control.Click -= handler;
		}

		internal static void ContrlBindEvent(MainCtrlsLayout layout, Form form)
		{
			layout.ContrlBindEvent(form);
		}

		internal static void set_ShowScrollText(JumpPanel panel, bool value)
		{
			panel.ShowScrollText = value;
		}

		internal static void add_Click(Control control, EventHandler handler)
		{
			control.Click += handler;
		}

		internal static void InitGraphics(JumpPanel panel)
		{
			panel.InitGraphics();
		}

		internal static void SaveScreenResolution(MainCtrlsLayout layout, Rectangle screenRect, Size frmSize, Point frmLocation, bool frmWindowStateMinimized, bool isWinClosing)
		{
			layout.SaveScreenResolution(screenRect, frmSize, frmLocation, frmWindowStateMinimized, isWinClosing);
		}

		internal static void SaveContrlConfig(MainCtrlsLayout layout, Form form)
		{
			layout.SaveContrlConfig(form);
		}

		internal static bool CheckRuntimeGuard()
		{
			return RuntimeGuard.Check();
		}

		/// <summary>
		/// Duplicate of get_Width.
		/// </summary>
		internal static int GetControlWidth(Control control)
		{
			return control.Width;
		}

		internal static int GetControlHeight(Control control)
		{
			return control.Height;
		}

		internal static void add_MouseDown(ToolStripItem item, MouseEventHandler handler)
		{
			item.MouseDown += handler;
		}

		internal static void add_KeyPress(ToolStripControlHost host, KeyPressEventHandler handler)
		{
			host.KeyPress += handler;
		}

		internal static void remove_MouseDown(ToolStripItem item, MouseEventHandler handler)
		{
			item.MouseDown -= handler;
		}

		internal static void remove_KeyPress(ToolStripControlHost host, KeyPressEventHandler handler)
		{
			host.KeyPress -= handler;
		}

		internal static void remove_Leave(ToolStripControlHost host, EventHandler handler)
		{
			host.Leave -= handler;
		}

		/// <summary>
		/// Finds a match anywhere in the input unless the pattern is anchored; for example "a12"
		/// with pattern \d+ returns true. A null input or pattern throws ArgumentNullException.
		/// </summary>
		internal static bool IsMatch(string input, string pattern)
		{
			return Regex.IsMatch(input, pattern);
		}

		/// <summary>
		/// Removes leading and trailing white space and returns the new string as object; a null
		/// text throws NullReferenceException.
		/// </summary>
		internal static object Trim(string text)
		{
			return text.Trim();
		}

		internal static Size get_MinimumSize(Control control)
		{
			return control.MinimumSize;
		}

		internal static void set_Width(Control control, int width)
		{
			control.Width = width;
		}

		/// <summary>
		/// Uses the current culture and allows surrounding white space, so "  42 " gives 42. Empty
		/// text or "12a" throws FormatException, and anything above 2147483647 throws
		/// OverflowException.
		/// </summary>
		internal static int Parse(string text)
		{
			return int.Parse(text);
		}

		internal static void set_Height(Control control, int height)
		{
			control.Height = height;
		}

		internal static DialogResult Show(string text, string caption)
		{
			return MessageBox.Show(text, caption);
		}

		internal static char get_KeyChar(KeyPressEventArgs args)
		{
			return args.KeyChar;
		}

		/// <summary>
		/// Returns true for any Unicode decimal digit, not just 0 to 9; for example Arabic-Indic
		/// digits pass too.
		/// </summary>
		internal static bool IsDigit(char character)
		{
			return char.IsDigit(character);
		}

		/// <summary>
		/// Setting Handled to true in a KeyPress handler stops the typed character from reaching
		/// the control.
		/// </summary>
		internal static void set_Handled(KeyPressEventArgs args, bool handled)
		{
			args.Handled = handled;
		}

		internal static object FromImage(string fileName)
		{
			return ImagePro.FromImage(fileName);
		}

		internal static void set_BackgroundImage(Control control, object image)
		{
			control.BackgroundImage = (Image)image;
		}

		internal static Color get_White()
		{
			return Color.White;
		}

		internal static Rectangle get_ClipRectangle(PaintEventArgs args)
		{
			return args.ClipRectangle;
		}

		/// <summary>
		/// GDI+ outlines cover width+1 by height+1 pixels, so keeping a frame inside a 100x50 clip
		/// rectangle means passing 99 and 49.
		/// </summary>
		internal static void DrawRectangle(Graphics graphics, object pen, int x, int y, int width, int height)
		{
			graphics.DrawRectangle((Pen)pen, x, y, width, height);
		}

		internal static void set_TmrEnabled(JumpPanel panel, bool value)
		{
			panel.TmrEnabled = value;
		}

		internal static void Close(Form form)
		{
			form.Close();
		}

		internal static void SetButtonActiveState(frmStart startForm, bool mainFormIsActived)
		{
			startForm.SetButtonActiveState(mainFormIsActived);
		}

		/// <summary>
		/// Lets a caller test frmStart.InstanceIsNotNull without touching the instance itself.
		/// </summary>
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
		/// Completes the token-to-Type path that starts with ResolveTypeHandle; a default handle
		/// gives null instead of a Type.
		/// </summary>
		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Layout stays suspended until a matching ResumeLayout. Suspends nest by count, so each
		/// call needs its own resume.
		/// </summary>
		internal static void SuspendLayout(Control control)
		{
			control.SuspendLayout();
		}

		/// <summary>
		/// Initialization mode lasts until EndInit is called on the same component.
		/// </summary>
		internal static void BeginInit(ISupportInitialize component)
		{
			component.BeginInit();
		}

		/// <summary>
		/// Behaves exactly like SuspendLayout above.
		/// </summary>
		internal static void SuspendControlLayout(Control control)
		{
			control.SuspendLayout();
		}

		internal static void add_Click(ToolStripItem item, EventHandler handler)
		{
			item.Click += handler;
		}

		/// <summary>
		/// The cast requires a real ToolStripItem array; items are appended in array order.
		/// </summary>
		internal static void AddRange(ToolStripItemCollection items, object newItems)
		{
			items.AddRange((ToolStripItem[])newItems);
		}

		internal static void set_Size(Control control, Size size)
		{
			control.Size = size;
		}

		/// <summary>
		/// With CheckOnClick set, each click flips the check state; set_CheckState sets the state
		/// the item starts with.
		/// </summary>
		internal static void set_CheckOnClick(ToolStripMenuItem menuItem, bool checkOnClick)
		{
			menuItem.CheckOnClick = checkOnClick;
		}

		internal static void set_CheckState(ToolStripMenuItem menuItem, CheckState state)
		{
			menuItem.CheckState = state;
		}

		/// <summary>
		/// Any string, including null, is accepted; a non-string throws InvalidCastException.
		/// </summary>
		internal static void set_Name(ToolStripItem item, object name)
		{
			item.Name = (string)name;
		}

		internal static void set_Size(ToolStripItem item, Size size)
		{
			item.Size = size;
		}

		internal static void set_AutoSize(Control control, bool autoSize)
		{
			control.AutoSize = autoSize;
		}

		internal static Color get_Transparent()
		{
			return Color.Transparent;
		}

		/// <summary>
		/// Font is an ambient property, so child controls without their own font pick up this
		/// value.
		/// </summary>
		internal static void set_Font(Control control, object font)
		{
			control.Font = (Font)font;
		}

		internal static void set_Name(Control control, object name)
		{
			control.Name = (string)name;
		}

		internal static void set_TabIndex(Control control, int tabIndex)
		{
			control.TabIndex = tabIndex;
		}

		internal static void set_Tag(Control control, object tag)
		{
			control.Tag = tag;
		}

		internal static void set_TextAlign(Label label, ContentAlignment align)
		{
			label.TextAlign = align;
		}

		internal static Color get_Window()
		{
			return SystemColors.Window;
		}

		internal static void set_ForeColor(Control control, Color color)
		{
			control.ForeColor = color;
		}

		internal static Color get_Yellow()
		{
			return Color.Yellow;
		}

		internal static void set_Location(Control control, Point location)
		{
			control.Location = location;
		}

		/// <summary>
		/// Controls how the image from set_BackgroundImage is placed: tiled, centred, stretched or
		/// zoomed.
		/// </summary>
		internal static void set_BackgroundImageLayout(Control control, ImageLayout layout)
		{
			control.BackgroundImageLayout = layout;
		}

		internal static void set_TabStop(Control control, bool tabStop)
		{
			control.TabStop = tabStop;
		}

		internal static void set_UseVisualStyleBackColor(ButtonBase button, bool value)
		{
			button.UseVisualStyleBackColor = value;
		}

		internal static void set_Dock(Control control, DockStyle dock)
		{
			control.Dock = dock;
		}

		internal static object get_DropDownItems(ToolStripDropDownItem item)
		{
			return item.DropDownItems;
		}

		internal static void add_DropDownClosed(ToolStripDropDownItem item, EventHandler handler)
		{
			item.DropDownClosed += handler;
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

		internal static void set_Image(ToolStripItem item, object image)
		{
			item.Image = (Image)image;
		}

		internal static void set_Anchor(Control control, AnchorStyles anchor)
		{
			control.Anchor = anchor;
		}

		internal static void set_DisplayStyle(ToolStripItem item, ToolStripItemDisplayStyle style)
		{
			item.DisplayStyle = style;
		}

		/// <summary>
		/// Looks the name up for the current UI culture and returns null when no resource has that
		/// name.
		/// </summary>
		internal static object GetObject(System.Resources.ResourceManager resources, object name)
		{
			return resources.GetObject((string)name);
		}

		/// <summary>
		/// Pixels of this colour in the item's image are drawn as transparent; it is usually paired
		/// with get_Magenta.
		/// </summary>
		internal static void set_ImageTransparentColor(ToolStripItem item, Color color)
		{
			item.ImageTransparentColor = color;
		}

		internal static Color get_Magenta()
		{
			return Color.Magenta;
		}

		internal static void set_ToolTipText(ToolStripItem item, object text)
		{
			item.ToolTipText = (string)text;
		}

		/// <summary>
		/// Limits only what the user types; text assigned in code is not cut to this length.
		/// </summary>
		internal static void set_MaxLength(ToolStripTextBox textBox, int maxLength)
		{
			textBox.MaxLength = maxLength;
		}

		internal static void set_SizeMode(PictureBox pictureBox, PictureBoxSizeMode mode)
		{
			pictureBox.SizeMode = mode;
		}

		internal static void set_TabIndex(PictureBox pictureBox, int tabIndex)
		{
			// A PictureBox argument binds to this overload rather than the Control one, because
			// this overload's parameter type is more specific.
			pictureBox.TabIndex = tabIndex;
		}
	}
}

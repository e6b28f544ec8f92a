/*
 * Shows a borderless scene window whose labels, picture boxes and buttons are read from a
 * configuration file, and lets the user edit that scene in place. On load, ReloadConifig rebuilds
 * the controls and clamps them to the current screen, and then the saved window state or rectangle
 * is applied. The right-click main menu either closes the form or enters design mode. Design mode
 * swaps that menu for the toolbar, trades the close-on-key handler for DragResizeControl's key
 * handler, and binds drag, resize and context menus to each control. Leaving design mode undoes
 * those steps and reloads from the file; saving writes the file first and then leaves design mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
	/// <summary>
	/// 场景
	/// </summary>
	public class frmScene : Form
	{
		private string configFileName;//配置文件名，完整的物理路径	
		private Rectangle formRect;//界面区域
		private bool formMaximized;//是否窗体最大化（为了可设计性，否则设计窗体为全屏了）
		/// <summary>
		/// Set only when mnuPictureBox opens, and read by mnuLayout_Click to find which picture box
		/// to re-layout.
		/// </summary>
		private Control currentControl;//当前右键菜单对应的图片控件

		#region 构造方法

		public frmScene(string configFileName, Rectangle formRect, bool formMaximized)
		{
			this.configFileName = configFileName;
			this.formRect = formRect;
			this.formMaximized = formMaximized;
			InitializeComponent();
			// Double buffering with all painting done in WM_PAINT reduces flicker when the form is
			// resized or controls are dragged over the background image.
			SetStyle(ControlStyles.UserPaint
				| ControlStyles.ResizeRedraw
				| ControlStyles.Selectable
				| ControlStyles.SupportsTransparentBackColor
				| ControlStyles.AllPaintingInWmPaint
				| ControlStyles.OptimizedDoubleBuffer, true);
		}

		private void frmScene_Load(object sender, EventArgs e)
		{
			try
			{
				// Controls are loaded before the window state is set, so SetScreenResolution
				// clamps them against the screen the form is on at that moment.
				ReloadConifig();

				if (this.formMaximized)
					this.WindowState = FormWindowState.Maximized;
				else if (this.formRect != Rectangle.Empty)
				{
					this.Location = formRect.Location;
					this.Size = formRect.Size;
				}
			}
			catch (Exception ex)
			{
				// A failed load is only logged, so the form still opens with whatever controls
				// were read before the failure.
				LogFile.WriteLog(ex.Message);
			}
		}

		/// <summary>
		/// 装入配置
		/// </summary>
		public void ReloadConifig()
		{
			Bll.Xml.Scene scene = new Bll.Xml.Scene(configFileName);
			// Screen redraws of this window are frozen while ReadContrls rebuilds the controls, so
			// the user does not see each control appear one by one; IntPtr.Zero unfreezes them.
			LockWindowUpdate(Handle);
			scene.ReadContrls(this);
			scene.SetScreenResolution(Screen.FromControl(this).Bounds, this);//约束控件使其不超出屏幕定义的坐标空间（因为屏幕分辨率的改变可能会导致原预期的界面控件呈现不同）
			LockWindowUpdate(IntPtr.Zero);
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void frmScene_KeyUp(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so these keys reach the form even when a child control has focus.
			// This handler is detached in design mode, so Escape does not close the form while
			// editing.
			if (e.KeyCode == Keys.Escape)//Esc
				Close();
			else if (e.KeyCode == Bll.MainConfigs.Config.ShortKey.Welcome)
				Close();
		}
		#endregion

		#region 应用或取消设计模式

		/// <summary>
		/// 进入设计模式
		/// </summary>
		private void mnuDesign_Click(object sender, EventArgs e)
		{
			mnuMain.Hide();
			ContextMenuStrip = null;
			toolStrip.Show();
			// Each += and -= here must stay paired with the reverse step in tsbExitDesign_Click,
			// or a second entry into design mode would attach the handlers twice.
			KeyUp -= new KeyEventHandler(frmScene_KeyUp);
			KeyDown += new KeyEventHandler(DragResizeControl.Ctrl_KeyDown);
			ContrlBindEvent();
			BindToolStripEvents();
		}

		/// <summary>
		/// 退出设计模式
		/// </summary>
		private void tsbExitDesign_Click(object sender, EventArgs e)
		{
			// Mirrors mnuDesign_Click step by step and ends by reloading the scene from the
			// configuration file.
			ContextMenuStrip = mnuMain;
			toolStrip.Hide();
			KeyDown -= new KeyEventHandler(DragResizeControl.Ctrl_KeyDown);
			KeyUp += new KeyEventHandler(frmScene_KeyUp);
			ContrlBindCancelEvent();
			UnbindToolStripEvents();
			ReloadConifig();
		}

		/// <summary>
		/// 保存场景文件
		/// </summary>
		private void tsbSave_Click(object sender, EventArgs e)
		{
			new Bll.Xml.Scene(configFileName).SaveContrls(this);
			// Called with null arguments because the exit handler does not use them; the reload it
			// performs reads back the file just saved.
			tsbExitDesign_Click(null, null);
		}

		/// <summary>
		/// 绑定事件
		/// </summary>
		public void ContrlBindEvent()
		{
			// Only PictureBox, Label and Button children become draggable. Buttons get no context
			// menu here, and other controls, such as the toolbar, are left alone.
			foreach (Control c in Controls)
			{
				if (c is PictureBox)
				{
					PictureBox p = (PictureBox)c;
					p.ContextMenuStrip = mnuPictureBox;
					p.BorderStyle = BorderStyle.FixedSingle;
					DragResizeControl.BindControl(p);
					continue;
				}
				if (c is Label)
				{
					Label l = ((Label)c);
					l.BorderStyle = BorderStyle.FixedSingle;
					l.ContextMenuStrip = mnuLabel;
					DragResizeControl.BindControl(l);
					continue;
				}
				if (c is Button)
					DragResizeControl.BindControl(c);
			}
		}
		/// <summary>
		/// 取消绑定事件
		/// </summary>
		public void ContrlBindCancelEvent()
		{
			// Clears the context menu of every bound type, Buttons included, so none of the design
			// menus remain after leaving design mode.
			foreach (Control c in Controls)
			{
				if (c is PictureBox)
				{
					PictureBox p = (PictureBox)c;
					p.BorderStyle = BorderStyle.None;
					c.ContextMenuStrip = null;
					DragResizeControl.CancelControl(p);
					continue;
				}
				if (c is Label)
				{
					Label l = ((Label)c);
					l.BorderStyle = BorderStyle.None;
					c.ContextMenuStrip = null;
					DragResizeControl.CancelControl(l);
					continue;
				}
				if (c is Button)
				{
					c.ContextMenuStrip = null;
					DragResizeControl.CancelControl(c);
				}
			}
		}

		/// <summary>
		/// 显示窗体尺寸并绑定工具栏事件
		/// </summary>
		private void BindToolStripEvents()
		{
			this.txtWidth.Text = this.Width.ToString();
			this.txtHeight.Text = this.Height.ToString();
			// When the form is maximized, its size and position come from the screen, so the move
			// button and size boxes are hidden and their handlers are never attached.
			bool front = !this.formMaximized;
			this.txtWidth.Visible = front;
			this.txtHeight.Visible = front;
			this.tsbMove.Visible = front;
			this.toolStripSeparator_WH.Visible = front;//分隔符
			this.toolStripLabel_Width.Visible = front;
			this.toolStripLabel_Height.Visible = front;
			if (!front) return;
			this.tsbMove.MouseDown += new MouseEventHandler(tsbMove_MouseDown);
			this.txtWidth.KeyPress += new KeyPressEventHandler(txtSize_KeyPress);
			this.txtWidth.Leave += new EventHandler(txtSize_Leave);
			this.txtHeight.KeyPress += new KeyPressEventHandler(txtSize_KeyPress);
			this.txtHeight.Leave += new EventHandler(txtSize_Leave);
		}

		/// <summary>
		/// 取消工具栏事件
		/// </summary>
		private void UnbindToolStripEvents()
		{
			// Removal is unconditional; removing a handler that was never attached, as in the
			// maximized case, has no effect.
			this.tsbMove.MouseDown -= new MouseEventHandler(tsbMove_MouseDown);
			this.txtWidth.KeyPress -= new KeyPressEventHandler(txtSize_KeyPress);
			this.txtWidth.Leave -= new EventHandler(txtSize_Leave);
			this.txtHeight.KeyPress -= new KeyPressEventHandler(txtSize_KeyPress);
			this.txtHeight.Leave -= new EventHandler(txtSize_Leave);
		}

		private void ShowFontDialog(Control sender)
		{
			FontDialog f = new FontDialog();
			f.Font = sender.Font;
			// For a JumpPanel the dialog opens at MaxFontSize rather than the current font size,
			// and the chosen size is written back as MaxFontSize.
			if (sender is JumpPanel)
				f.Font = new Font(f.Font.Name, ((JumpPanel)sender).MaxFontSize, f.Font.Style);
			f.MinSize = 5;
			f.MaxSize = 500;
			f.ShowEffects = true;
			if (f.ShowDialog() != DialogResult.OK) return;
			if (sender is JumpPanel)
				((JumpPanel)sender).MaxFontSize = f.Font.Size;
			sender.Font = f.Font;
		}
		private void ShowColorDialog(Control sender, bool front)
		{
			ColorDialog c = new ColorDialog();
			if (front)
				c.Color = sender.ForeColor;
			else
				c.Color = sender.BackColor;
			if (c.ShowDialog() != DialogResult.OK) return;
			if (front)
				sender.ForeColor = c.Color;
			else
			{
				// A button's background image would cover the new colour, so the image is dropped
				// first.
				if (sender is Button)
					sender.BackgroundImage = null;
				sender.BackColor = c.Color;
			}
		}
		private void ShowTextDialog(Control sender)
		{
			frmTextDialog f = new frmTextDialog();
			f.TextValue = sender.Text;
			// Text and the values below are copied back only on OK, so cancelling leaves the
			// control unchanged.
			if (f.ShowDialog() != DialogResult.OK) return;
			sender.Text = f.TextValue;
		}
		private void ShowFontSizeDialog(JumpPanel sender)
		{
			frmFontSize f = new frmFontSize();
			f.MinFontSize = sender.MinFontSize;
			f.MaxFontSize = sender.MaxFontSize;
			if (f.ShowDialog() != DialogResult.OK) return;
			sender.MinFontSize = f.MinFontSize;
			sender.MaxFontSize = f.MaxFontSize;
		}
		/// <summary>
		/// 设置控件图片
		/// </summary>
		private void SetControlImage(Control sender)
		{
			try
			{
				string path = DialogPro.OpenImageDialog();//图片路径
				// A null path means the user cancelled the file dialog.
				if (path == null) return;
				string folder = "THEME\\";
				// The image is copied into the THEME folder, and the control loads the copy
				// through the relative path, which is kept in the image's Tag.
				string newFile = Bll.FilePro.CopyFile(path, folder);
				if (sender is Button)
				{
					Button btn = (Button)sender;
					btn.BackgroundImage = Bll.ImagePro.FromImage(folder + newFile);
					btn.BackgroundImage.Tag = folder + newFile;
					// A flat button with no border and a transparent back colour shows only the
					// image.
					btn.FlatAppearance.BorderSize = 0;
					btn.FlatStyle = FlatStyle.Flat;
					btn.BackColor = Color.Transparent;
				}
				else if (sender is Label)
				{
					Label l = (Label)sender;
					l.Image = Bll.ImagePro.FromImage(folder + newFile);
					l.Image.Tag = folder + newFile;
					l.BackColor = Color.Transparent;
				}
				else if (sender is PictureBox)
				{
					PictureBox p = (PictureBox)sender;
					p.BackgroundImage = Bll.ImagePro.FromImage(folder + newFile);
					p.BackgroundImage.Tag = folder + newFile;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// 添加标签
		/// </summary>
		private void tsbAddLabel_Click(object sender, EventArgs e)
		{
			Label lable1 = new Label();
			lable1.Text = "新建标签";
			lable1.Font = new Font("微软雅黑", 20F);
			lable1.Location = new Point(100, 100);
			// The file time gives each added label a distinct name, for example "l" followed by an
			// 18-digit tick count; the picture box below uses the same scheme with "p".
			lable1.Name = "l" + DateTime.Now.ToFileTime().ToString();
			lable1.ContextMenuStrip = mnuLabel;
			lable1.TabIndex = this.Controls.Count + 1;
			lable1.AutoSize = (true);
			lable1.BorderStyle = (BorderStyle.FixedSingle);
			DragResizeControl.BindControl(lable1);
			lable1.BackColor = Color.Transparent;
			this.Controls.Add(lable1);
			// Brought to front so the new control is not hidden behind existing ones.
			lable1.BringToFront();
		}

		/// <summary>
		/// 添加图片
		/// </summary>
		private void tsbAddPicture_Click(object sender, EventArgs e)
		{
			PictureBox p = new PictureBox();
			p.Name = "p" + DateTime.Now.ToFileTime().ToString();
			p.TabIndex = this.Controls.Count + 1;
			p.Location = new Point(150, 100);
			p.Size = new Size(100, 100);
			p.BackgroundImageLayout = ImageLayout.Zoom;
			p.ContextMenuStrip = mnuPictureBox;
			p.BorderStyle = BorderStyle.FixedSingle;
			DragResizeControl.BindControl(p);
			p.BackColor = Color.Transparent;
			this.Controls.Add(p);
			p.BringToFront();
		}

		private void mnuPictureBox_Opening(object sender, CancelEventArgs e)
		{
			currentControl = mnuPictureBox.SourceControl;
		}

		/// <summary>
		/// 图片布局
		/// </summary>
		private void mnuLayout_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;
			// Each layout item's Tag holds an ImageLayout value as text: "0" None, "1" Tile, "2"
			// Center, "3" Stretch, "4" Zoom. For example, clicking the Zoom item parses "4" into
			// ImageLayout.Zoom.
			if (currentControl == null || mi == null) return;
			((PictureBox)currentControl).BackgroundImageLayout = (ImageLayout)int.Parse(mi.Tag.ToString());
		}

		private void mnuControl_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = (ToolStripMenuItem)sender;
			// The label menu's source control is used for most items; the two picture-box items
			// read mnuPictureBox.SourceControl instead. Dispatch is by menu item Name, so renaming
			// an item stops its case from running.
			Control source = mnuLabel.SourceControl;
			switch (mi.Name)
			{
				case "mnuText"://文本
					ShowTextDialog(source);
					return;
				case "mnuFont"://字体
					ShowFontDialog(source);
					return;
				case "mnuForeColor"://前景颜色
					ShowColorDialog(source, true);
					return;
				case "mnuBackColor"://背景颜色
					ShowColorDialog(source, false);
					return;
				case "mnuTransparent"://透明背景
					source.BackColor = Color.Transparent;
					if (source.BackgroundImage != null)
					{
						source.BackgroundImage.Dispose();
						source.BackgroundImage = null;
					}
					return;
				case "mnuAutoSize"://自动大小
					// The check mark belongs to the shared menu item, so it flips on every click
					// whichever control the menu was opened on.
					mi.Checked = !mi.Checked;
					((Label)source).AutoSize = mi.Checked;
					return;
				case "mnuCenter"://居中
					mi.Checked = !mi.Checked;
					// Checked gives MiddleCenter and unchecked gives MiddleLeft. JumpPanel uses
					// StringAlignment, so these map to Center and Near.
					ContentAlignment ca = mi.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
					if (source is Label)
						((Label)source).TextAlign = ca;
					else if (source is Button)
						((Button)source).TextAlign = ca;
					else if (source is JumpPanel)
						((JumpPanel)source).TextAlign = ca == ContentAlignment.MiddleCenter ? StringAlignment.Center : StringAlignment.Near;
					return;
				case "mnuImage"://图片
					SetControlImage(source);
					return;
				case "mnuDelete"://删除控件
					this.Controls.Remove(source);
					return;
				case "mnuPictureImage"://图片
					SetControlImage(mnuPictureBox.SourceControl);
					return;
				case "mnuPictureDelete"://删除图片控件
					this.Controls.Remove(mnuPictureBox.SourceControl);
					return;
			}
		}

		/// <summary>
		/// 设置背景图片
		/// </summary>
		private void tsbBackground_Click(object sender, EventArgs e)
		{
			try
			{
				string imgPath = DialogPro.OpenImageDialog();
				if (imgPath == null) return;
				string folder = "THEME\\";
				string newFile = Bll.FilePro.CopyFile(imgPath, folder);
				this.BackgroundImage = Bll.ImagePro.FromImage(folder + newFile);
				// The Tag is set only after the image has loaded, using the same relative THEME
				// path as SetControlImage.
				if (this.BackgroundImage == null) return;
				this.BackgroundImage.Tag = folder + newFile;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		#endregion

		#region 窗体尺寸与移动
		//移动窗体全靠此API，不用移动DLL
		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();
		[DllImport("user32.dll")]
		public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
		/// <summary>
		/// Used by ReloadConifig to freeze redrawing of this window; passing IntPtr.Zero releases
		/// it.
		/// </summary>
		[DllImport("user32.dll")]
		static extern bool LockWindowUpdate(IntPtr pt);

		/// <summary>
		/// Runs the same validation as leaving the box.
		/// </summary>
		private void txtSize_TextChanged(object sender, EventArgs e)
		{
			this.txtSize_Leave(sender, e);
		}

		private void txtSize_Leave(object sender, EventArgs e)
		{
			ToolStripTextBox m = (ToolStripTextBox)sender;

			int i;
			string t = null;
			// An empty box fails the pattern. The name then decides whether width or height is
			// set. For example, "90" typed into width is below MinimumSize.Width of 160, so the
			// message shows the range 160～8000 and focus returns to the box.
			if (!Regex.IsMatch(m.Text.Trim(), @"^\d+$"))
				t = "请输入有效的数字";
			else if (m.Name.Equals("txtWidth"))
			{
				i = int.Parse(m.Text.Trim());
				if (i < this.MinimumSize.Width || i > 8000)
					t = string.Format("取值范围为{0}～{1}", this.MinimumSize.Width, 8000);
				else
					Width = i;
			}
			else
			{
				i = int.Parse(m.Text.Trim());
				if (i < this.MinimumSize.Height || i > 8000)
					t = string.Format("取值范围为{0}～{1}", this.MinimumSize.Height, 8000);
				else
					Height = i;
			}
			if (t == null) return;
			MessageBox.Show(t, "提示");
			m.Focus();
		}
		private void txtSize_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter applies the value at once. Being a non-digit, it is then also marked handled,
			// so it is not inserted.
			if (e.KeyChar == (char)13)
				txtSize_Leave(sender, null);
			byte[] array = Encoding.Default.GetBytes(e.KeyChar.ToString());
			// char.IsDigit also accepts full-width digits. Under a double-byte default code page
			// these encode to two bytes, so the length check rejects them.
			if (!char.IsDigit(e.KeyChar) || array.Length == 2)
				e.Handled = true;
			// Backspace is let through again so the user can still delete digits.
			if (e.KeyChar == (char)8)
				e.Handled = false;
		}

		private void tsbMove_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			// Mouse capture is released from the toolbar button, and then WM_SYSCOMMAND with the
			// move-by-caption command lets Windows drag the borderless form as if its title bar
			// had been grabbed.
			SendMessage(Handle, 0x0112, 0xF012, 0);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// components owns the three context menus created with it, so disposing it frees them.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码

		private System.ComponentModel.IContainer components = null;
		private ContextMenuStrip mnuMain;
		private ToolStripMenuItem mnuDesign;
		private ToolStripSeparator toolStripSeparator_Main;
		private ToolStripMenuItem mnuExit;
		private ContextMenuStrip mnuLabel;
		private ToolStripMenuItem mnuText;
		private ToolStripMenuItem mnuFont;
		private ToolStripMenuItem mnuForeColor;
		private ToolStripMenuItem mnuBackColor;
		private ToolStripMenuItem mnuTransparent;
		private ToolStripMenuItem mnuAutoSize;
		private ToolStripMenuItem mnuCenter;
		private ToolStripMenuItem mnuImage;
		private ToolStripMenuItem mnuDelete;
		/// <summary>
		/// Starts hidden and is shown only in design mode.
		/// </summary>
		private ToolStrip toolStrip;
		private ToolStripButton tsbSave;
		private ToolStripButton tsbExitDesign;
		private ToolStripSeparator toolStripSeparator_Design;
		private ToolStripLabel toolStripLabel_Title;
		private ToolStripButton tsbAddLabel;
		private ToolStripButton tsbAddPicture;
		private ToolStripSeparator toolStripSeparator_Reserved;
		private ToolStripButton tsbReserved1;
		private ToolStripButton tsbReserved2;
		private ToolStripSeparator toolStripSeparator_WH;
		private ToolStripButton tsbBackground;
		private ToolStripButton tsbMove;
		private ToolStripLabel toolStripLabel_Width;
		private ToolStripTextBox txtWidth;
		private ToolStripLabel toolStripLabel_Height;
		private ToolStripTextBox txtHeight;
		private ContextMenuStrip mnuPictureBox;
		private ToolStripMenuItem mnuPictureImage;
		private ToolStripMenuItem mnuImageLayout;
		private ToolStripMenuItem mnuLayoutNone;
		private ToolStripMenuItem mnuLayoutTile;
		private ToolStripMenuItem mnuLayoutCenter;
		private ToolStripMenuItem mnuLayoutStretch;
		private ToolStripMenuItem mnuLayoutZoom;
		private ToolStripMenuItem mnuPictureDelete;

		/// <summary>
		/// The layout items' Tag strings and the menu item Names set here are what mnuLayout_Click
		/// and mnuControl_Click rely on. Items of both context menus route to mnuControl_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScene));
			this.mnuMain = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuDesign = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator_Main = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLabel = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuText = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFont = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuForeColor = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuBackColor = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuTransparent = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAutoSize = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuImage = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.tsbSave = new System.Windows.Forms.ToolStripButton();
			this.tsbExitDesign = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator_Design = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel_Title = new System.Windows.Forms.ToolStripLabel();
			this.tsbAddLabel = new System.Windows.Forms.ToolStripButton();
			this.tsbAddPicture = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator_Reserved = new System.Windows.Forms.ToolStripSeparator();
			this.tsbReserved1 = new System.Windows.Forms.ToolStripButton();
			this.tsbReserved2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator_WH = new System.Windows.Forms.ToolStripSeparator();
			this.tsbBackground = new System.Windows.Forms.ToolStripButton();
			this.tsbMove = new System.Windows.Forms.ToolStripButton();
			this.toolStripLabel_Width = new System.Windows.Forms.ToolStripLabel();
			this.txtWidth = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripLabel_Height = new System.Windows.Forms.ToolStripLabel();
			this.txtHeight = new System.Windows.Forms.ToolStripTextBox();
			this.mnuPictureBox = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuPictureImage = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuImageLayout = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLayoutNone = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLayoutTile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLayoutCenter = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLayoutStretch = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuLayoutZoom = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPictureDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuMain.SuspendLayout();
			this.mnuLabel.SuspendLayout();
			this.toolStrip.SuspendLayout();
			this.mnuPictureBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnuMain
			// 
			this.mnuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDesign,
            this.toolStripSeparator_Main,
            this.mnuExit});
			this.mnuMain.Name = "mnuMain";
			this.mnuMain.Size = new System.Drawing.Size(149, 54);
			// 
			// mnuDesign
			// 
			this.mnuDesign.Name = "mnuDesign";
			this.mnuDesign.Size = new System.Drawing.Size(148, 22);
			this.mnuDesign.Text = "设计场景";
			this.mnuDesign.Click += new System.EventHandler(this.mnuDesign_Click);
			// 
			// toolStripSeparator_Main
			// 
			this.toolStripSeparator_Main.Name = "toolStripSeparator_Main";
			this.toolStripSeparator_Main.Size = new System.Drawing.Size(145, 6);
			// 
			// mnuExit
			// 
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(148, 22);
			this.mnuExit.Text = "退出";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// mnuLabel
			// 
			this.mnuLabel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuText,
            this.mnuFont,
            this.mnuForeColor,
            this.mnuBackColor,
            this.mnuTransparent,
            this.mnuAutoSize,
            this.mnuCenter,
            this.mnuImage,
            this.mnuDelete});
			this.mnuLabel.Name = "mnuDropDown";
			this.mnuLabel.Size = new System.Drawing.Size(125, 202);
			// 
			// mnuText
			// 
			this.mnuText.Name = "mnuText";
			this.mnuText.Size = new System.Drawing.Size(124, 22);
			this.mnuText.Text = "文本";
			this.mnuText.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuFont
			// 
			this.mnuFont.Name = "mnuFont";
			this.mnuFont.Size = new System.Drawing.Size(124, 22);
			this.mnuFont.Text = "字体";
			this.mnuFont.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuForeColor
			// 
			this.mnuForeColor.Name = "mnuForeColor";
			this.mnuForeColor.Size = new System.Drawing.Size(124, 22);
			this.mnuForeColor.Text = "文字颜色";
			this.mnuForeColor.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuBackColor
			// 
			this.mnuBackColor.Name = "mnuBackColor";
			this.mnuBackColor.Size = new System.Drawing.Size(124, 22);
			this.mnuBackColor.Text = "背景颜色";
			this.mnuBackColor.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuTransparent
			// 
			this.mnuTransparent.Name = "mnuTransparent";
			this.mnuTransparent.Size = new System.Drawing.Size(124, 22);
			this.mnuTransparent.Text = "透明背景";
			this.mnuTransparent.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuAutoSize
			// 
			this.mnuAutoSize.Name = "mnuAutoSize";
			this.mnuAutoSize.Size = new System.Drawing.Size(124, 22);
			this.mnuAutoSize.Text = "自动大小";
			this.mnuAutoSize.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuCenter
			// 
			this.mnuCenter.Name = "mnuCenter";
			this.mnuCenter.Size = new System.Drawing.Size(124, 22);
			this.mnuCenter.Text = "文字居中";
			this.mnuCenter.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuImage
			// 
			this.mnuImage.Name = "mnuImage";
			this.mnuImage.Size = new System.Drawing.Size(124, 22);
			this.mnuImage.Text = "图片";
			this.mnuImage.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Size = new System.Drawing.Size(124, 22);
			this.mnuDelete.Text = "删除";
			this.mnuDelete.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.tsbExitDesign,
            this.toolStripSeparator_Design,
            this.toolStripLabel_Title,
            this.tsbAddLabel,
            this.tsbAddPicture,
            this.toolStripSeparator_Reserved,
            this.tsbReserved1,
            this.tsbReserved2,
            this.toolStripSeparator_WH,
            this.tsbBackground,
            this.tsbMove,
            this.toolStripLabel_Width,
            this.txtWidth,
            this.toolStripLabel_Height,
            this.txtHeight});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size(661, 25);
			this.toolStrip.TabIndex = 15;
			this.toolStrip.Text = "toolStrip1";
			this.toolStrip.Visible = false;
			// 
			// tsbSave
			// 
			this.tsbSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
			this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbSave.Name = "tsbSave";
			this.tsbSave.Size = new System.Drawing.Size(36, 22);
			this.tsbSave.Text = "保存";
			this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
			// 
			// tsbExitDesign
			// 
			this.tsbExitDesign.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.tsbExitDesign.Image = ((System.Drawing.Image)(resources.GetObject("tsbExitDesign.Image")));
			this.tsbExitDesign.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbExitDesign.Name = "tsbExitDesign";
			this.tsbExitDesign.Size = new System.Drawing.Size(36, 22);
			this.tsbExitDesign.Text = "退出";
			this.tsbExitDesign.Click += new System.EventHandler(this.tsbExitDesign_Click);
			// 
			// toolStripSeparator_Design
			// 
			this.toolStripSeparator_Design.Name = "toolStripSeparator_Design";
			this.toolStripSeparator_Design.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel_Title
			// 
			this.toolStripLabel_Title.Name = "toolStripLabel_Title";
			this.toolStripLabel_Title.Size = new System.Drawing.Size(59, 22);
			this.toolStripLabel_Title.Text = "场景设计：";
			// 
			// tsbAddLabel
			// 
			this.tsbAddLabel.Image = global::LuckyDraw.Properties.Resources.AddLabel;
			this.tsbAddLabel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddLabel.Name = "tsbAddLabel";
			this.tsbAddLabel.Size = new System.Drawing.Size(52, 22);
			this.tsbAddLabel.Text = "标签";
			this.tsbAddLabel.ToolTipText = "添加标签";
			this.tsbAddLabel.Click += new System.EventHandler(this.tsbAddLabel_Click);
			// 
			// tsbAddPicture
			// 
			this.tsbAddPicture.Image = ((System.Drawing.Image)(resources.GetObject("tsbAddPicture.Image")));
			this.tsbAddPicture.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbAddPicture.Name = "tsbAddPicture";
			this.tsbAddPicture.Size = new System.Drawing.Size(52, 22);
			this.tsbAddPicture.Text = "图片";
			this.tsbAddPicture.ToolTipText = "添加图片框";
			this.tsbAddPicture.Click += new System.EventHandler(this.tsbAddPicture_Click);
			// 
			// toolStripSeparator_Reserved
			// 
			this.toolStripSeparator_Reserved.Name = "toolStripSeparator_Reserved";
			this.toolStripSeparator_Reserved.Size = new System.Drawing.Size(6, 25);
			this.toolStripSeparator_Reserved.Visible = false;
			// 
			// tsbReserved1
			// 
			this.tsbReserved1.Image = ((System.Drawing.Image)(resources.GetObject("tsbReserved1.Image")));
			this.tsbReserved1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbReserved1.Name = "tsbReserved1";
			this.tsbReserved1.Size = new System.Drawing.Size(52, 22);
			this.tsbReserved1.Text = "更多";
			this.tsbReserved1.ToolTipText = "更多";
			this.tsbReserved1.Visible = false;
			// 
			// tsbReserved2
			// 
			this.tsbReserved2.Image = ((System.Drawing.Image)(resources.GetObject("tsbReserved2.Image")));
			this.tsbReserved2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbReserved2.Name = "tsbReserved2";
			this.tsbReserved2.Size = new System.Drawing.Size(52, 22);
			this.tsbReserved2.Text = "更多";
			this.tsbReserved2.ToolTipText = "更多";
			this.tsbReserved2.Visible = false;
			// 
			// toolStripSeparator_WH
			// 
			this.toolStripSeparator_WH.Name = "toolStripSeparator_WH";
			this.toolStripSeparator_WH.Size = new System.Drawing.Size(6, 25);
			// 
			// tsbBackground
			// 
			this.tsbBackground.Image = ((System.Drawing.Image)(resources.GetObject("tsbBackground.Image")));
			this.tsbBackground.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbBackground.Name = "tsbBackground";
			this.tsbBackground.Size = new System.Drawing.Size(52, 22);
			this.tsbBackground.Text = "背景";
			this.tsbBackground.ToolTipText = "设置背景图片";
			this.tsbBackground.Click += new System.EventHandler(this.tsbBackground_Click);
			// 
			// tsbMove
			// 
			this.tsbMove.Image = ((System.Drawing.Image)(resources.GetObject("tsbMove.Image")));
			this.tsbMove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbMove.Name = "tsbMove";
			this.tsbMove.Size = new System.Drawing.Size(100, 22);
			this.tsbMove.Text = "移动窗体";
			this.tsbMove.ToolTipText = "按住拖动窗体";
			// 
			// toolStripLabel_Width
			// 
			this.toolStripLabel_Width.Name = "toolStripLabel_Width";
			this.toolStripLabel_Width.Size = new System.Drawing.Size(39, 22);
			this.toolStripLabel_Width.Text = "宽度：";
			// 
			// txtWidth
			// 
			this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtWidth.MaxLength = 4;
			this.txtWidth.Name = "txtWidth";
			this.txtWidth.Size = new System.Drawing.Size(35, 25);
			// 
			// toolStripLabel_Height
			// 
			this.toolStripLabel_Height.Name = "toolStripLabel_Height";
			this.toolStripLabel_Height.Size = new System.Drawing.Size(39, 22);
			this.toolStripLabel_Height.Text = "高度：";
			// 
			// txtHeight
			// 
			this.txtHeight.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtHeight.MaxLength = 4;
			this.txtHeight.Name = "txtHeight";
			this.txtHeight.Size = new System.Drawing.Size(35, 25);
			this.txtHeight.Text = "0";
			// 
			// mnuPictureBox
			// 
			this.mnuPictureBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPictureImage,
            this.mnuImageLayout,
            this.mnuPictureDelete});
			this.mnuPictureBox.Name = "mnuDropDown";
			this.mnuPictureBox.Size = new System.Drawing.Size(125, 70);
			this.mnuPictureBox.Opening += new System.ComponentModel.CancelEventHandler(this.mnuPictureBox_Opening);
			// 
			// mnuPictureImage
			// 
			this.mnuPictureImage.Name = "mnuPictureImage";
			this.mnuPictureImage.Size = new System.Drawing.Size(124, 22);
			this.mnuPictureImage.Text = "图片";
			this.mnuPictureImage.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// mnuImageLayout
			// 
			this.mnuImageLayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLayoutNone,
            this.mnuLayoutTile,
            this.mnuLayoutCenter,
            this.mnuLayoutStretch,
            this.mnuLayoutZoom});
			this.mnuImageLayout.Name = "mnuImageLayout";
			this.mnuImageLayout.Size = new System.Drawing.Size(124, 22);
			this.mnuImageLayout.Text = "图片布局";
			// 
			// mnuLayoutNone
			// 
			this.mnuLayoutNone.Name = "mnuLayoutNone";
			this.mnuLayoutNone.Size = new System.Drawing.Size(124, 22);
			this.mnuLayoutNone.Tag = "0";
			this.mnuLayoutNone.Text = "原始";
			this.mnuLayoutNone.Click += new System.EventHandler(this.mnuLayout_Click);
			// 
			// mnuLayoutTile
			// 
			this.mnuLayoutTile.Name = "mnuLayoutTile";
			this.mnuLayoutTile.Size = new System.Drawing.Size(124, 22);
			this.mnuLayoutTile.Tag = "1";
			this.mnuLayoutTile.Text = "平铺";
			this.mnuLayoutTile.Click += new System.EventHandler(this.mnuLayout_Click);
			// 
			// mnuLayoutCenter
			// 
			this.mnuLayoutCenter.Name = "mnuLayoutCenter";
			this.mnuLayoutCenter.Size = new System.Drawing.Size(124, 22);
			this.mnuLayoutCenter.Tag = "2";
			this.mnuLayoutCenter.Text = "居中";
			this.mnuLayoutCenter.Click += new System.EventHandler(this.mnuLayout_Click);
			// 
			// mnuLayoutStretch
			// 
			this.mnuLayoutStretch.Name = "mnuLayoutStretch";
			this.mnuLayoutStretch.Size = new System.Drawing.Size(124, 22);
			this.mnuLayoutStretch.Tag = "3";
			this.mnuLayoutStretch.Text = "拉伸";
			this.mnuLayoutStretch.Click += new System.EventHandler(this.mnuLayout_Click);
			// 
			// mnuLayoutZoom
			// 
			this.mnuLayoutZoom.Name = "mnuLayoutZoom";
			this.mnuLayoutZoom.Size = new System.Drawing.Size(124, 22);
			this.mnuLayoutZoom.Tag = "4";
			this.mnuLayoutZoom.Text = "缩放";
			this.mnuLayoutZoom.Click += new System.EventHandler(this.mnuLayout_Click);
			// 
			// mnuPictureDelete
			// 
			this.mnuPictureDelete.Name = "mnuPictureDelete";
			this.mnuPictureDelete.Size = new System.Drawing.Size(124, 22);
			this.mnuPictureDelete.Text = "删除";
			this.mnuPictureDelete.Click += new System.EventHandler(this.mnuControl_Click);
			// 
			// frmScene
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Tomato;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(661, 479);
			this.ContextMenuStrip = this.mnuMain;
			this.Controls.Add(this.toolStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(160, 120);
			this.Name = "frmScene";
			this.ShowIcon = false;
			this.Text = "场景";
			this.Load += new System.EventHandler(this.frmScene_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmScene_KeyUp);
			this.mnuMain.ResumeLayout(false);
			this.mnuLabel.ResumeLayout(false);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.mnuPictureBox.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}

/*
 * Builds a right-click menu that lets the user edit controls on a form at runtime: their text,
 * font, colors, transparency, image, text alignment, visibility and font size range. BindControl
 * creates the menu and attaches it to most direct children of a form. Each item click dispatches
 * on the item's Name to a helper that acts on cm.SourceControl, which is the control the menu was
 * opened on. A separate throwaway menu lists the prizes not yet drawn; picking one sets the main
 * form's chosen prize and reloads it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 布局PictureBox右键菜单
    /// </summary>
    public partial class LayoutContextMenu
    {
        /// <summary>
        /// One menu shared by every bound control; it stays null until BindControl runs.
        /// </summary>
        ContextMenuStrip cm;
        /// <summary>
        /// 创建右键菜单
        /// </summary>
        private void CreateContextMenu()
        {
            cm = new ContextMenuStrip();
            cm.Opening += new System.ComponentModel.CancelEventHandler(cm_Opening);

            // Each item's Name is the same constant as its text, and cmItem_Click switches on that
            // Name. The insertion order fixes the indexes ShowMenuItems uses, from Text at 0 to
            // FontSize at 9.
            ToolStripMenuItem tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.Text, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.Text);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.Font, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.Font);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.ForeColor, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.ForeColor);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.BackColor, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.BackColor);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.Transparent, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.Transparent);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.ShowText, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.ShowText);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.ChangePicture, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.ChangePicture);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.CenterText, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.CenterText);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.Hide, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.Hide);
            cm.Items.Add(tsItem);

            tsItem = new ToolStripMenuItem(Consts.ContextMenuItem.FontSize, null, new EventHandler(cmItem_Click), Consts.ContextMenuItem.FontSize);
            cm.Items.Add(tsItem);
        }

        /// <summary>
        /// 只显示指定序号的菜单项
        /// </summary>
        private void ShowMenuItems(int[] indexes)
        {
            // Every item is hidden first, so only the requested indexes end up visible. An index
            // outside 0..9 makes Items[] throw ArgumentOutOfRangeException.
            foreach (ToolStripMenuItem item in cm.Items)
            {
                item.Visible = false;
            }
            for (int i = 0; i < indexes.Length; i++)
            {
                cm.Items[indexes[i]].Visible = true;
            }
        }
        /// <summary>
        /// 绑定控件
        /// </summary>
        /// <param name="frm">带有可自定义PictureBox的窗体</param>
        public void BindControl(Form frm)
        {
            // Each call builds a fresh menu and reassigns it, so cm always refers to the menu most
            // recently bound.
            CreateContextMenu();
            // Only direct children of the form are visited, so controls nested inside panels or
            // group boxes get no menu.
            foreach (Control item in frm.Controls)
            {
                // These four named controls are excluded and keep whatever context menu they
                // already had.
                if (!item.Name.Equals("pbLunPan") && !item.Name.Equals("pbLunPanBg") && !item.Name.Equals("panSelectPrize") && !item.Name.Equals("pbPointer"))
                {
                    item.ContextMenuStrip = cm;
                }
            }
            
        }

        /// <summary>
        /// Clears the menu from every direct child, including the four controls BindControl skips.
        /// </summary>
        public void CancelControl(Form frm)
        {
            foreach (Control item in frm.Controls)
            {
                item.ContextMenuStrip = null;
            }
        }

        private void cmItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsitem = (ToolStripMenuItem)sender;
            string sName = tsitem.Name;
            // Every handler below works on cm.SourceControl, so an edit always goes to the control
            // that was right-clicked.
            switch (sName)
            {
                case Consts.ContextMenuItem.ChangePicture:
                    ChangeImage(cm.SourceControl);
                    break;
                case Consts.ContextMenuItem.BackColor:
                    ChangeColor(cm.SourceControl, false);
                    break;
                case Consts.ContextMenuItem.ForeColor:
                    ChangeColor(cm.SourceControl, true);
                    break;
                case Consts.ContextMenuItem.Font:
                    ChangeFont(cm.SourceControl);
                    break;
                case Consts.ContextMenuItem.Text:
                    ChangeText(cm.SourceControl);
                    break;
                case Consts.ContextMenuItem.Transparent:
                    // Any background image is disposed before its reference is dropped, so its
                    // resources are released at once rather than left for finalization.
                    cm.SourceControl.BackColor = System.Drawing.Color.Transparent;
                    if (cm.SourceControl.BackgroundImage != null)
                    {
                        cm.SourceControl.BackgroundImage.Dispose();
                        cm.SourceControl.BackgroundImage = null;
                    }
                    break;
                case Consts.ContextMenuItem.ShowText:
                    // The check mark is stored on the single shared item, not per control.
                    // Toggling it on one label therefore flips the starting state for the next
                    // control. For ShowText, AutoSize follows the check mark, and the source is
                    // cast to Label.
                    tsitem.Checked = !tsitem.Checked;
                    ((Label)cm.SourceControl).AutoSize = tsitem.Checked;
                    break;
                case Consts.ContextMenuItem.CenterText:
                    tsitem.Checked = !tsitem.Checked;
                    // Checked maps to MiddleCenter and unchecked to MiddleLeft. A JumpPanel gets
                    // the StringAlignment equivalents, Center or Near; other control types are
                    // left unchanged.
                    ContentAlignment alignment = tsitem.Checked ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
                    if (cm.SourceControl is Label)
                    {
                        ((Label)cm.SourceControl).TextAlign = alignment;
                    }
                    else if (cm.SourceControl is Button)
                    {

                        ((Button)cm.SourceControl).TextAlign = alignment;
                    }
                    else if (cm.SourceControl is JumpPanel)
                    {
                        ((JumpPanel)cm.SourceControl).TextAlign = alignment == ContentAlignment.MiddleCenter?StringAlignment.Center:StringAlignment.Near;
                    }
                    break;
                case Consts.ContextMenuItem.Hide:
                    cm.SourceControl.Hide();
                    break;
                case Consts.ContextMenuItem.FontSize:
                    // The source is cast to JumpPanel, because only that type has the min/max size
                    // pair edited here.
                    ChangeFontSize((JumpPanel)cm.SourceControl);
                    break;
                default:
                    break;
            }
        }
        private void ChangeFont(Control control)
        {
            FontDialog fd = new FontDialog();
            // The dialog starts from the control's current font. For a JumpPanel the size is
            // replaced by MaxFontSize, so a 12pt font on a panel with MaxFontSize 36 opens at 36.
            fd.Font = control.Font;
            if (control is JumpPanel)
            {
                fd.Font = new Font(fd.Font.Name, ((JumpPanel)control).MaxFontSize, fd.Font.Style);
            }
            // Limits the choosable size to the range 5 to 500 points.
            fd.MinSize = 5;
            fd.MaxSize = 500;
            fd.ShowEffects = true;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                // For a JumpPanel the chosen size also becomes MaxFontSize, which keeps the value
                // that reopens the dialog in step with the font.
                if (control is JumpPanel)
                {
                    ((JumpPanel)control).MaxFontSize = fd.Font.Size;
                }
                control.Font = fd.Font;
            }
        }
        private void ChangeFontSize(JumpPanel panel)
        {
            frmFontSize frm = new frmFontSize();
            frm.MinFontSize = panel.MinFontSize;
            frm.MaxFontSize = panel.MaxFontSize;
            // Both bounds are copied back only on OK; Cancel leaves the panel untouched.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                panel.MinFontSize = frm.MinFontSize;
                panel.MaxFontSize = frm.MaxFontSize;
            }
        }
        private void ChangeColor(Control control, bool isForeColor)
        {
            ColorDialog cd = new ColorDialog();
            if (isForeColor)
            {
                cd.Color = control.ForeColor;
            }
            else
            {
                cd.Color = control.BackColor;
            }
            if (cd.ShowDialog() == DialogResult.OK)
            {
                if (isForeColor)
                {
                    control.ForeColor = cd.Color;
                }
                else
                {
                    // A button loses its background image so the chosen color can show; other
                    // controls keep theirs.
                    if (control is Button)
                    {
                        control.BackgroundImage = null;
                    }
                    control.BackColor = cd.Color;
                }
            }
        }
        private void ChangeImage(Control control)
        {
            try
            {
                string path = DialogPro.OpenImageDialog();
                
                // A null path means no file was chosen, and nothing changes.
                if (path == null) return;
                string file = "";
                // The chosen image is copied into the Extras folder. The returned file name
                // appended to that folder gives the path loaded below.
                file = FilePro.CopyFile(path, Consts.AppPath.Extras);
                string imagePath = Consts.AppPath.Extras + file;
                if (control is Button)
                {
                    Button button =(Button)control;
                    button.BackgroundImage = ImagePro.FromImage(imagePath);
                    button.BackgroundImage.Tag = Consts.AppPath.Extras + file;
                    // A flat style with zero border and a transparent back lets only the image
                    // show on the button.
                    button.FlatAppearance.BorderSize = 0;
                    button.FlatStyle = FlatStyle.Flat;
                    button.BackColor = System.Drawing.Color.Transparent;
                }
                else if (control is Label)
                {
                    Label label = (Label)control;
                    label.Image = ImagePro.FromImage(imagePath);
                    label.Image.Tag = Consts.AppPath.Extras + file;

                    label.BackColor = System.Drawing.Color.Transparent;
                   
                }
                else if (control is PictureBox)
                {
                    PictureBox pb = (PictureBox)control;
                    pb.BackgroundImage = ImagePro.FromImage(imagePath);
                    pb.BackgroundImage.Tag = Consts.AppPath.Extras + file;
                }
                //使用Tag标签记录Image的图片路径，以便序列化保存
                
            }
            catch (Exception ex)
            {
                // A failure in the dialog, copy or load is reported in a message box instead of
                // propagating. Steps already done before the failure stay applied.
                MessageBox.Show(ex.Message);
            }
        }
        private void ChangeText(Control control)
        {
            frmTextDialog frm = new frmTextDialog();
            frm.TextValue = control.Text;
            // The text is replaced only on OK.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                control.Text = frm.TextValue;
            }
        }
        /// <summary>
        /// 构建待抽奖品菜单
        /// </summary>
        public void BuildNotDrawedPrizeMenu(System.Drawing.Size mainFormSize)
        {
            List<PrizeInfo> prize = new Prize().GetNoDrawedItems();
            // An empty list ends with a message and no menu.
            if (prize.Count <=0)
            {
                MessageBox.Show("当前没有剩余奖品！");
                return;
            }
            else
            {
                // This local menu shadows the field, so the prize list never disturbs the shared
                // editing menu.
                ContextMenuStrip cm = new ContextMenuStrip();
                foreach (PrizeInfo item in prize)
                {
                    ToolStripMenuItem tsItem = new ToolStripMenuItem(item.GetPrizeFullName(), null, new EventHandler(XzPrize_Click));
                    // The prize ID rides in Tag and is parsed back to an int in XzPrize_Click.
                    tsItem.Tag = item.ID;
                    cm.Items.Add(tsItem);
                }
                if (prize.Count > 0)
                {
                    // Centers the menu on the given size. For example, an 800x600 size and a
                    // 200x100 menu show it at (300, 250).
                    cm.Show((mainFormSize.Width - cm.Width) / 2,(mainFormSize.Height - cm.Height) / 2);
                }
            }
        }

        private void XzPrize_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsItem = (ToolStripMenuItem)sender;
            frmMain.Instance.SpecifyPrizeID = Int32.Parse(tsItem.Tag.ToString());
            // The reload flag is set before LoadPrizeAndPersons runs, so that load sees the newly
            // specified prize ID.
            Prize.ReloadCurrentPrize = true;
            frmMain.Instance.LoadPrizeAndPersons();
        }
    }
}

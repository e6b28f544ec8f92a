/*
 * Loads and saves the layout of a form's direct child controls through an XML configuration
 * document, switches those controls in and out of a drag-to-edit mode, and builds a
 * background-picture submenu. ReadContrlConfig first applies form-wide settings from
 * MainConfigs.Config. It then matches each Label, Button and PictureBox by its Name to a node
 * under "lay_controls" or "lay_pictures" and copies position, size, font, colours, image and
 * visibility onto it. SaveContrlConfig walks the same controls and writes those values back as
 * attributes, creating any missing nodes. The save methods only change the document in memory, and
 * nothing in them calls XmlHelper.Save. SaveScreenResolution on window close and the background
 * menu handlers are the only places here that write it to disk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using System.Drawing;

namespace LuckyDraw
{
    /// <summary>
    /// Has no fields. Every method works only on the form or menu passed in and on the shared
    /// configuration objects, so any instance behaves the same.
    /// </summary>
    public class LayoutCtrls
    {
        public LayoutCtrls()
        {
        }

        #region 读取控件配置文件
        /// <summary>
        /// 读取控件布局配置文件
        /// </summary>
        public void ReadContrlConfig(Form frm)
        {
            // Form-level settings are applied before the control loop. The loop sees only
            // frm.Controls, the form's direct children, so controls nested inside panels or other
            // containers are neither read nor saved here.
            InitFormCtrl(frm);

            foreach (Control ctrl in frm.Controls)
            {
                // Each control matches at most one branch. A JumpPanel loads itself through its
                // own ReadConfigInfo rather than through a reader in this class.
                if (ctrl is Label)
                    ReadLabelConfig((Label)ctrl);
                else if (ctrl is Button)
                    ReadButtonConfig((Button)ctrl);
                else if (ctrl is PictureBox)
                    ReadPictureBoxConfig((PictureBox)ctrl);
                else if (ctrl is JumpPanel)
                    ((JumpPanel)ctrl).ReadConfigInfo();
            }
        }

        /// <summary>
        /// 按配置设置窗体的菜单、背景色、大小、位置、全屏和边框
        /// </summary>
        /// <param name="frm"></param>
        private void InitFormCtrl(Form frm)
        {
            frmMain.Instance.ShowFormMenu(LuckyDraw.Bll.MainConfigs.Config.MainMenuAutoHide, LuckyDraw.Bll.MainConfigs.Config.RightMenu);

            frm.BackColor = LuckyDraw.Bll.MainConfigs.Config.BackColor;
            // Size and Location are assigned while the state may still be Normal, and WindowState
            // is set afterwards. With full screen on, the form maximizes and these values become
            // the bounds it restores to.
            frm.Size = LuckyDraw.Bll.MainConfigs.Config.FormSize;
            frm.Location = LuckyDraw.Bll.MainConfigs.Config.FormLocation;

            //设置全屏
            frm.WindowState = LuckyDraw.Bll.MainConfigs.Config.FullScreen ? FormWindowState.Maximized : FormWindowState.Normal;
            // A true FormBorder gives a resizable framed window, and false removes the frame and
            // title bar entirely.
            frm.FormBorderStyle = LuckyDraw.Bll.MainConfigs.Config.FormBorder ? FormBorderStyle.Sizable : FormBorderStyle.None;
        }

        private void ReadPictureBoxConfig(PictureBox ctrl)
        {
            XmlNode node = null;
            try
            {
                XmlElement xmlelem = LuckyDraw.Bll.MainConfigs.XmlDoc.DocumentElement;

                // Pictures are looked up where saving writes them, under "lay_pictures". A missing
                // node leaves the control unchanged.
                node = xmlelem.SelectSingleNode("lay_pictures/" + ctrl.Name);

                if (node == null)
                    return;
                ControlElement element = new ControlElement(node, ctrl);

                // Picture boxes take only geometry, back colour, visibility and image; no font or
                // text is read for them.
                ctrl.Location = new Point(element.X, element.Y);
                ctrl.Width = element.Width;
                ctrl.Height = element.Height;

                ctrl.BackColor = element.BackColor;
                ctrl.Visible = element.Visible;

                // An empty ImageFile leaves whatever background image the control already had, for
                // example one set in the designer.
                if (!string.IsNullOrEmpty(element.ImageFile))
                    ctrl.BackgroundImage = ImagePro.FromImage(element.ImageFile);
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex.Message);
            }
        }

        private void ReadButtonConfig(Button ctrl)
        {
            XmlNode node = null;
            try
            {
                XmlElement xmlelem = MainConfigs.XmlDoc.DocumentElement;

                // Buttons and labels share the "lay_controls" parent and are keyed only by control
                // name, so a button and a label with the same name would read and write the same
                // node.
                node = xmlelem.SelectSingleNode("lay_controls/" + ctrl.Name);
                if (node == null)
                    return;
                ControlElement element = new ControlElement(node, ctrl);

                ctrl.Location = new Point(element.X, element.Y);
                ctrl.Width = element.Width;
                ctrl.Height = element.Height;

                ctrl.Font = element.Font;
                ctrl.ForeColor = element.FontColor;
                ctrl.BackColor = element.BackColor;

                if (!string.IsNullOrEmpty(element.ImageFile))
                    ctrl.BackgroundImage = ImagePro.FromImage(element.ImageFile);

                // The test is on the control's current BackgroundImage, not on ImageFile. A button
                // that keeps a designer-set image therefore also gets the flat, borderless style
                // that lets the picture show without a raised frame.
                if (ctrl.BackgroundImage != null)
                {
                    ctrl.FlatAppearance.BorderSize = 0;
                    ctrl.FlatStyle = FlatStyle.Flat;
                }
                else
                {
                    ctrl.FlatAppearance.BorderSize = 1;
                    ctrl.FlatStyle = FlatStyle.Standard;
                }

                ctrl.Visible = element.Visible;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex.Message);
            }
        }

        private void ReadLabelConfig(Label ctrl)
        {
            XmlNode node = null;
            try
            {
                XmlElement xmlelem = MainConfigs.XmlDoc.DocumentElement;
                node = xmlelem.SelectSingleNode("lay_controls/" + ctrl.Name);
                ControlElement element = new ControlElement(node, ctrl);

                // Labels are the only controls whose text is restored from the configuration;
                // buttons save their text but this class does not read it back.
                ctrl.Text = element.Content;
                ctrl.Location = new Point(element.X, element.Y);
                ctrl.Width = element.Width;
                ctrl.Height = element.Height;

                ctrl.Font = element.Font;
                ctrl.ForeColor = element.FontColor;
                ctrl.BackColor = element.BackColor;
                // AutoSize is applied after Width and Height. When it is true, a WinForms label
                // resizes itself to fit its text and font, so the stored width and height only
                // stick when AutoSize is false.
                ctrl.AutoSize = element.AutoSize;

                ctrl.Visible = element.Visible;

            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex.Message);
            }
        }
        #endregion

        #region 设置分辨率
        /// <summary>
        /// 设置分辨率
        /// </summary>
        /// <param name="screenRect"></param>
        public void SetScreenResolution(Rectangle screenRect, Form frmMain)
        {
            if (!LuckyDraw.Bll.MainConfigs.Config.FullScreen)
                return;
        }
        #endregion

        #region 保存控件配置文件
        /// <summary>
        /// 保存控件布局配置文件
        /// </summary>
        public void SaveContrlConfig(Form frm)
        {
            // Writes go into the in-memory XML only. A caller must save the document afterwards,
            // as SaveScreenResolution does when closing, for the layout to persist.
            foreach (Control ctrl in frm.Controls)
            {
                if (ctrl is Label)
                {
                    Label lbl = (Label)ctrl;

                    SaveLabelConfig(lbl);
                }
                else if (ctrl is PictureBox)
                    SavePictureBoxConfig((PictureBox)ctrl);
                else if (ctrl is Button)
                    SaveButtonConfig((Button)ctrl);
                else if (ctrl is JumpPanel)
                    SaveJumpPanelConfig((JumpPanel)ctrl);
            }
        }

        private void SaveLabelConfig(Label a)
        {
            XmlNode node = null, newNode = null;
            string attrValue = null;
            try
            {
                // These two labels are neither saved nor bound for dragging in ContrlBindEvent, so
                // their layout is never edited or persisted by this class.
                if (a.Name == "lbl_welcome" || a.Name == "lbl_disable")
                    return;

                XmlElement xmlelem = MainConfigs.XmlDoc.DocumentElement;
                node = xmlelem.SelectSingleNode("lay_controls");
                if (node == null)
                    node = XmlHelper.AddNode("lay_controls");

                // An existing node for the name is reused, so saving twice overwrites the same
                // attributes instead of adding a duplicate element.
                newNode = node.SelectSingleNode(a.Name);
                if (newNode == null)
                    newNode = XmlHelper.AddNode(node, a.Name);

                XmlHelper.SetAttribute(newNode, "x", a.Location.X.ToString());
                XmlHelper.SetAttribute(newNode, "y", a.Location.Y.ToString());
                XmlHelper.SetAttribute(newNode, "width", a.Width.ToString());
                XmlHelper.SetAttribute(newNode, "height", a.Height.ToString());

                XmlHelper.SetAttribute(newNode, "font", a.Font.FontFamily.GetName(16));
                // The label font size is rounded to a whole number with Convert.ToInt32, which
                // rounds halves to even. For example, 10.5 is stored as 10 and 11.5 as 12.
                XmlHelper.SetAttribute(newNode, "font_size", Convert.ToInt32(a.Font.Size).ToString());
                // ColorTranslator.ToHtml writes a known colour by name, such as "Red", and any
                // other colour as #RRGGBB. The alpha channel is lost, so ARGB (128, 255, 0, 0) is
                // saved as "#FF0000".
                XmlHelper.SetAttribute(newNode, "font_color", ColorTranslator.ToHtml(a.ForeColor));
                XmlHelper.SetAttribute(newNode, "font_bold", a.Font.Bold.ToString());
                XmlHelper.SetAttribute(newNode, "font_italic", a.Font.Italic.ToString());
                XmlHelper.SetAttribute(newNode, "font_underline", a.Font.Underline.ToString());

                XmlHelper.SetAttribute(newNode, "back_color", ColorTranslator.ToHtml(a.BackColor));
                // For labels the image comes from the Image property, not BackgroundImage. Its Tag
                // text is stored, and an empty string is written when either is missing, which
                // clears an older value.
                XmlHelper.SetAttribute(newNode, "backimg", a.Image != null && a.Image.Tag != null ? a.Image.Tag.ToString() : "");

                XmlHelper.SetAttribute(newNode, "autoSize", a.AutoSize.ToString());
                XmlHelper.SetAttribute(newNode, "visible", a.Visible.ToString());

                // This is a substring test against the string "lbl_noSaveText". The text is
                // skipped for a label named exactly that, and also for any name contained in it,
                // such as "lbl_noSave".
                attrValue = "lbl_noSaveText";
                if (attrValue.IndexOf(a.Name) == -1)
                    newNode.InnerText = a.Text.Trim();
            }
            catch (Exception ex)
            {
                LuckyDraw.Bll.LogFile.WriteLog(ex.Message);
            }
        }

        private void SaveButtonConfig(Button a)
        {
            XmlNode node = null, newNode = null;
            try
            {
                XmlElement xmlelem = XmlHelper.Document.DocumentElement;
                node = xmlelem.SelectSingleNode("lay_controls");
                if (node == null)
                    node = XmlHelper.AddNode("lay_controls");

                newNode = node.SelectSingleNode(a.Name);
                if (newNode == null)
                    newNode = XmlHelper.AddNode(node, a.Name);

                XmlHelper.SetAttribute(newNode, "x", a.Location.X.ToString());
                XmlHelper.SetAttribute(newNode, "y", a.Location.Y.ToString());
                XmlHelper.SetAttribute(newNode, "width", a.Width.ToString());
                XmlHelper.SetAttribute(newNode, "height", a.Height.ToString());

                XmlHelper.SetAttribute(newNode, "font", a.Font.FontFamily.GetName(16));
                // Unlike labels, the button size is written from the float as it is, so a
                // fractional size such as 10.5 keeps its fraction instead of being rounded.
                XmlHelper.SetAttribute(newNode, "font_size", a.Font.Size.ToString());
                XmlHelper.SetAttribute(newNode, "font_color", ColorTranslator.ToHtml(a.ForeColor));
                XmlHelper.SetAttribute(newNode, "font_bold", a.Font.Bold.ToString());
                XmlHelper.SetAttribute(newNode, "font_italic", a.Font.Italic.ToString());
                XmlHelper.SetAttribute(newNode, "font_underline", a.Font.Underline.ToString());

                XmlHelper.SetAttribute(newNode, "back_color", ColorTranslator.ToHtml(a.BackColor));

                XmlHelper.SetAttribute(newNode, "backimg", a.BackgroundImage == null || a.BackgroundImage.Tag == null ? "" : a.BackgroundImage.Tag.ToString());
                XmlHelper.SetAttribute(newNode, "visible", a.Visible.ToString());

                // Setting InnerText replaces every child node of the element with one text node.
                // The button text is stored untrimmed, while label text is trimmed.
                newNode.InnerText = a.Text;
            }
            catch (Exception ex)
            {
                LuckyDraw.Bll.LogFile.WriteLog(ex.Message);
            }
        }

        private void SavePictureBoxConfig(PictureBox a)
        {
            XmlNode node = null, newNode = null;
            string tag = null;
            try
            {
                XmlElement xmlelem = XmlHelper.Document.DocumentElement;
                node = xmlelem.SelectSingleNode("lay_pictures");
                if (node == null)
                    node = XmlHelper.AddNode("lay_pictures");

                newNode = node.SelectSingleNode(a.Name);
                if (newNode == null)
                    newNode = XmlHelper.AddNode(node, a.Name);

                XmlHelper.SetAttribute(newNode, "x", a.Location.X.ToString());
                XmlHelper.SetAttribute(newNode, "y", a.Location.Y.ToString());

                XmlHelper.SetAttribute(newNode, "width", a.Width.ToString());
                XmlHelper.SetAttribute(newNode, "height", a.Height.ToString());
                XmlHelper.SetAttribute(newNode, "back_color", ColorTranslator.ToHtml(a.BackColor));
                XmlHelper.SetAttribute(newNode, "visible", a.Visible.ToString());

                // When the picture has no tagged background image, no "backimg" attribute is
                // written. A value saved earlier stays in the node and is loaded again by
                // ReadPictureBoxConfig.
                tag = a.BackgroundImage != null && a.BackgroundImage.Tag != null ? a.BackgroundImage.Tag.ToString() : null;
                if (tag != null)
                    XmlHelper.SetAttribute(newNode, "backimg", tag);
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex.Message);
            }
        }

        private void SaveJumpPanelConfig(JumpPanel a)
        {
            XmlNode node = null;
            try
            {
                XmlElement lead = XmlHelper.Document.DocumentElement;
                // All JumpPanels share one "lay_jump" node with no per-name child. If there were
                // several, the last one visited would decide the saved values.
                node = lead.SelectSingleNode("lay_jump");
                if (node == null)
                    node = XmlHelper.AddNode("lay_jump");

                XmlHelper.SetAttribute(node, "x", a.Location.X.ToString());
                XmlHelper.SetAttribute(node, "y", a.Location.Y.ToString());
                XmlHelper.SetAttribute(node, "width", a.Width.ToString());
                XmlHelper.SetAttribute(node, "height", a.Height.ToString());

                XmlHelper.SetAttribute(node, "font", a.Font.FontFamily.GetName(16));
                // This node uses the key "fontColor" and stores a minimum and maximum font size
                // instead of "font_size", unlike the label and button nodes.
                XmlHelper.SetAttribute(node, "fontColor", ColorTranslator.ToHtml(a.ForeColor));
                XmlHelper.SetAttribute(node, "font_bold", a.Font.Bold.ToString());
                XmlHelper.SetAttribute(node, "font_italic", a.Font.Italic.ToString());
                XmlHelper.SetAttribute(node, "font_underline", a.Font.Underline.ToString());

                XmlHelper.SetAttribute(node, "minFontSize", a.MinFontSize.ToString());
                XmlHelper.SetAttribute(node, "maxFontSize", a.MaxFontSize.ToString());

                XmlHelper.SetAttribute(node, "back_color", ColorTranslator.ToHtml(a.BackColor));
                XmlHelper.SetAttribute(node, "visible", a.Visible.ToString());
            }
            catch (Exception ex)
            {
                LuckyDraw.Bll.LogFile.WriteLog(ex.Message);
            }
        }

        /// <summary>
        /// 保存分辨率
        /// </summary>
        /// <param name="rect"></param>
        public void SaveScreenResolution(Rectangle rect, Size frmSize, Point frmLocation, bool isWinClosing)
        {
            XmlNode node = null;
            // When the window closes in full screen, the previously stored windowed size and
            // position are kept rather than being overwritten with the maximized bounds.
            if (isWinClosing && LuckyDraw.Bll.MainConfigs.Config.FullScreen)
                return;

            try
            {
                XmlElement xmlelem = XmlHelper.Document.DocumentElement;
                node = xmlelem.SelectSingleNode("screenResolutions");
                if (node == null)
                {
                    // The node is created directly under the document root with CreateElement and
                    // AppendChild, not through XmlHelper.AddNode.
                    node = XmlHelper.Document.CreateElement("screenResolutions");
                    xmlelem.AppendChild(node);
                }

                XmlHelper.SetAttribute(node, "screenWidth", rect.Width);
                XmlHelper.SetAttribute(node, "screenHeight", rect.Height);

                XmlHelper.SetAttribute(node, "width", frmSize.Width);
                XmlHelper.SetAttribute(node, "height", frmSize.Height);
                // Negative coordinates are clamped to zero, so a form located at (-8, -8) is
                // recorded as (0, 0) and restores on screen.
                XmlHelper.SetAttribute(node, "x", frmLocation.X < 0 ? 0 : frmLocation.X);
                XmlHelper.SetAttribute(node, "y", frmLocation.Y < 0 ? 0 : frmLocation.Y);

                // Only the closing call writes the file. Earlier calls just refresh the values
                // held in memory.
                if (isWinClosing)
                    XmlHelper.Save();
            }
            catch (Exception ex)
            {
                LuckyDraw.Bll.LogFile.WriteLog(ex.Message);
            }
        }
        #endregion

        #region 控件拖动和右键菜单绑定和取消
        /// <summary>
        /// 控件拖动时绑定右键菜单
        /// </summary>
        /// <param name="frm"></param>
        public void ContrlBindEvent(Form frm)
        {
            foreach (Control ctrl in frm.Controls)
            {
                if (ctrl is Label)
                {
                    Label lbl = (Label)ctrl;
                    // The same two labels excluded from saving are left out of dragging. Every
                    // other label gets a single-line border so the editable area is visible.
                    if (!ctrl.Name.Equals("lbl_welcome") && !ctrl.Name.Equals("lbl_disable"))
                    {
                        lbl.BorderStyle = BorderStyle.FixedSingle;
                        DragResizeControl.BindControl(lbl);
                    }
                }
                else if (ctrl is PictureBox)
                {
                    PictureBox img = (PictureBox)ctrl;
                    img.BorderStyle = BorderStyle.FixedSingle;
                    DragResizeControl.BindControl(img);
                }
                else if (ctrl is Button)
                {
                    Button btn = (Button)ctrl;
                    // Buttons are made draggable without a border change, because they already
                    // show their own outline.
                    DragResizeControl.BindControl(btn);
                }
                else if (ctrl is JumpPanel)
                {
                    JumpPanel jump = (JumpPanel)ctrl;
                    jump.BorderStyle = BorderStyle.FixedSingle;
                    DragResizeControl.BindControl(jump);
                }
            }
            // Each control on the form is bound first, and then a new LayoutContextMenu attaches
            // the edit-mode context menu to the form itself.
            LayoutContextMenu lcm = new LayoutContextMenu();
            lcm.BindControl(frm);
        }

        /// <summary>
        /// 控件拖动时取消右键菜单
        /// </summary>
        /// <param name="frm"></param>
        public void ContrlBindCancelEvent(Form frm)
        {
            foreach (Control ctrl in frm.Controls)
            {
                if (ctrl is Label)
                {
                    // ContrlBindCancelEvent is the counterpart of ContrlBindEvent and skips the
                    // same labels, so calling it unbinds exactly the set that was bound.
                    if (ctrl.Name.Equals("lbl_welcome") || ctrl.Name.Equals("lbl_disable"))
                        continue;
                    Label label = (Label)ctrl;
                    // Borders are reset to None whatever they were before edit mode began, so a
                    // border set in the designer does not survive a bind and cancel cycle.
                    label.BorderStyle = BorderStyle.None;
                    DragResizeControl.CancelControl(label);
                }
                else if (ctrl is PictureBox)
                {
                    PictureBox img = (PictureBox)ctrl;
                    img.BorderStyle = BorderStyle.None;
                    DragResizeControl.CancelControl(img);
                }
                else if (ctrl is Button)
                {
                    Button btn = (Button)ctrl;
                    DragResizeControl.CancelControl(btn);
                }
                else if (ctrl is JumpPanel)
                {
                    JumpPanel Jump = (JumpPanel)ctrl;
                    Jump.BorderStyle = BorderStyle.None;
                    DragResizeControl.CancelControl(Jump);
                }
            }

            LayoutContextMenu lcm = new LayoutContextMenu();
            lcm.CancelControl(frm);
        }
        #endregion

        #region 绑定换背景图菜单
        public void BindBackBgChildMenu(ToolStripMenuItem parentMenu)
        {
            // The pictures come from a "beijing" folder under the application's startup directory.
            // If that folder is missing, only the final item is added to the menu.
            DirectoryInfo dir = new DirectoryInfo(Application.StartupPath + @"\beijing\");
            if (dir.Exists)
            {
                List<string> fileNameList = new List<string>();
                FileInfo[] fileArry = dir.GetFiles();
                for (int i = 0; i < fileArry.Length; i++)
                {
                    FileInfo file = fileArry[i];
                    // The extension comparison is case-sensitive, so a file such as "photo.JPG" is
                    // left out of the list.
                    if (file.Extension == ".jpg" || file.Extension == ".bmp" || file.Extension == ".gif" || file.Extension == ".png" || file.Extension.Equals(".jpeg"))
                        fileNameList.Add(file.Name);
                }
                // This array fixes the order of the preferred menu entries, and each "-" becomes a
                // separator. Separators are added even when the files around them are absent, so
                // several may appear in a row.
                string[] menuFileArry = new string[]{
                    "bg01.jpg",
                    "bg02.jpg",
                    "bg03.jpg",
                    "bg04.jpg",
                    "-",
                    "bg05.jpg",
                    "bg06.jpg",
                    "bg07.jpg",
                    "bg08.jpg",
                    "bg09.jpg",
                    "bg10.jpg",
                    "bg11.jpg",
                    "-",
                    "bg12.jpg",
                    "bg13.jpg",
                    "bg14.jpg",
                    "-",
                    "bg15.jpg",
                    "bg16.jpg",
                    "bg17.jpg",
                    "bg18.jpg",
                    "bg19.jpg",
                    "bg20.jpg",
                    "-",
                    "bg21.jpg",
                    "bg22.jpg",
                    "bg23.jpg",
                    "bg24.jpg",
                    "bg25.jpg",
                    "-"};
                List<ToolStripItem> itemList = new List<ToolStripItem>();
                for (int i = 0; i < menuFileArry.Length; i++)
                {
                    var tmp = menuFileArry[i];
                    if (tmp.Equals("-"))
                    {
                        itemList.Add(new ToolStripSeparator());
                        continue;
                    }

                    // A listed name becomes a menu item only when that file exists. Its text is
                    // the full file name and its Tag holds the same name for the click handlers.
                    if (fileNameList.Contains(tmp))
                    {
                        ToolStripMenuItem item = new ToolStripMenuItem(tmp, null, new EventHandler(bgItem_Click));
                        item.MouseHover += new EventHandler(showFiles_Click);
                        item.Tag = tmp;
                        itemList.Add(item);
                    }
                }

                foreach (string dirBg in fileNameList)
                {
                    // Items built from the fixed list have the full file name as their text, so
                    // this test skips files already added. Every other picture is appended after
                    // the list in directory order.
                    if (itemList.Exists(x => x.Text == dirBg))
                        continue;

                    // The extra items drop the extension from their text, so "party.png" is shown
                    // as "party". The full name is still kept in Tag.
                    ToolStripMenuItem item = new ToolStripMenuItem(dirBg.Substring(0, dirBg.LastIndexOf('.')), null, new EventHandler(bgItem_Click));
                    item.MouseHover += new EventHandler(showFiles_Click);
                    item.Tag = dirBg;
                    itemList.Add(item);
                }

                foreach (ToolStripItem item in itemList)
                {
                    parentMenu.DropDownItems.Add(item);
                }
            }

            // This item is always appended last. Its handler opens a file dialog instead of acting
            // on the listed files.
            ToolStripMenuItem loadBackImg = new ToolStripMenuItem("清除背景图片缓存", null, new EventHandler(loadBackImg_Click));
            parentMenu.DropDownItems.Add(loadBackImg);
        }

        private void bgItem_Click(object sender, EventArgs e)
        {
            // Changing the background requires LoginWay.Advance permission. Without it, the click
            // does nothing.
            if (frmLogin.ValidPurview(LoginWay.Advance))
            {
                ToolStripMenuItem item = (ToolStripMenuItem)sender;
                // The stored path is relative, a "\beijing\" prefix plus the file name from Tag.
                // Both the configuration and the XML document are saved before the image is
                // redrawn.
                LuckyDraw.Bll.MainConfigs.Config.DrawingBgFile = @"\beijing\" + item.Tag.ToString();
                LuckyDraw.Bll.MainConfigs.SaveConfigInfo();
                XmlHelper.Save();
                frmMain.Instance.ChangeDrawingBgImage();
            }
        }
        /// <summary>
        /// 修改中奖图片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        //更新修改的背景  
        private void loadBackImg_Click(object sender, EventArgs e)
        {
            if (frmLogin.ValidPurview(LoginWay.Advance))
            {
                OpenFileDialog opd = new OpenFileDialog();
                // The dialog offers jpg, gif and png filters plus all files, and it accepts only a
                // file that already exists.
                opd.Filter = "图片文件（*.jpg）|*.jpg|（*.gif）|*.gif|（*.png）|*.png|AllfIles（*.*）|*.*";
                opd.DefaultExt = ".jpg";
                opd.CheckFileExists = true;
                if (opd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        //图片文件从选择目录复制到背景目录
                        LuckyDraw.Bll.MainConfigs.Config.DrawingBgFile = @"\beijing\" + LuckyDraw.Bll.FilePro.CopyFile(opd.FileName, @"\beijing\");

                        // The path from FilePro.CopyFile is recorded before saving, so the
                        // configuration points to the copy in the background folder and not to the
                        // file the user picked.
                        LuckyDraw.Bll.MainConfigs.SaveConfigInfo();
                        XmlHelper.Save();
                        frmMain.Instance.ChangeDrawingBgImage();
                    }
                    catch (Exception ex)
                    {
                        // Unlike the layout methods, which log errors, a failure here is shown to
                        // the user in a message box, and the configuration is not saved.
                        MessageBox.Show(ex.Message);
                    }

                }
            }
        }
        private void showFiles_Click(object sender, EventArgs e)
        {
            // Hovering over an item runs the same permission check as clicking it, so users
            // without the Advance level get no preview.
            if (!frmLogin.ValidPurview(LoginWay.Advance))
                return;
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            if (item.Tag == null) return;
            string path = @"\beijing\" + item.Tag.ToString();
            if (string.IsNullOrEmpty(path)) return;
            // Hovering only previews the picture through the path overload of
            // ChangeDrawingBgImage. Nothing is written to the configuration, unlike bgItem_Click.
            frmMain.Instance.ChangeDrawingBgImage(path);
        }
        #endregion
    }
}

/*
 * Applies the main form's saved layout to its top-level controls, and writes the current layout
 * back into the XML configuration. ReadContrlConfig first sets window settings from
 * MainConfigs.Config. It then gives each Button, PictureBox and Label the attributes of the node
 * named after the control under Buttons, Pictures or Labels, and lets each JumpPanel read its own
 * settings. The Save methods copy control properties into XmlHelper's document; nothing reaches
 * disk until XmlHelper.Save runs. ContrlBindEvent and ContrlBindCancelEvent switch drag-and-resize
 * editing on and off, and BindBackBgChildMenu builds the menu of background images with handlers
 * that preview, store and apply the chosen file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LuckyDraw;
using System.Xml;
using System.IO;
using System.Drawing;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// Holds no fields: all state lives in MainConfigs, XmlHelper and the controls themselves, so a
    /// new instance can be created for each call.
    /// </summary>
    public class MainCtrlsLayout
    {
        /// <summary>
        /// 构造消息
        /// </summary>
        public MainCtrlsLayout()
        {
        }
        /// <summary>
        /// 从配置文档中读取主程序相关配置
        /// </summary>
        /// <param name="frm"></param>
        public void ReadContrlConfig(Form frm)
        {
            // Window settings come from MainConfigs.Config, not from the XML nodes, so they are
            // applied before the document check and still take effect when no document is loaded.
            ReadFormInfo(frm);
            // Every per-control reader dereferences MainConfigs.XmlDoc.DocumentElement, so
            // returning here keeps designer values on all controls when the document or its root
            // is missing.
            if (MainConfigs.XmlDoc == null || MainConfigs.XmlDoc.DocumentElement == null)
            {
                return;
            }
            // Only direct children of the form are visited; controls nested in panels or group
            // boxes are neither read here nor saved by SaveContrlConfig.
            foreach (Control ctrlObj in frm.Controls)
            {
                if (ctrlObj is Button)
                {
                    ReadButtonInfo((Button)ctrlObj);
                    continue;
                }
                if (ctrlObj is PictureBox)
                {
                    ReadPictureBoxInfo((PictureBox)ctrlObj);
                    continue;
                }
                if (ctrlObj is Label)
                {
                    ReadLabelInfo((Label)ctrlObj);
                    continue;
                }
                // A JumpPanel loads its own configuration, while SaveJumpPanelInfo in this class
                // writes it.
                if (ctrlObj is JumpPanel)
                {
                    ((JumpPanel)ctrlObj).ReadConfigInfo();
                    continue;
                }
            }
        }
        /// <summary>
        /// 读取主程序相关配置
        /// </summary>
        private void ReadFormInfo(Form form)
        {
            (frmMain.Instance).ShowFormMenu(MainConfigs.Config.MainMenuAutoHide, MainConfigs.Config.RightMenu);
            form.BackColor = MainConfigs.Config.BackColor;
            form.Size = MainConfigs.Config.FormSize;
            form.Location = MainConfigs.Config.FormLocation;
            // With one screen, a saved X outside the primary screen is reset. Example: X = 2000 on
            // a 1920-wide screen gives (0, Y), and a negative Y in that case becomes 0. With two
            // or more screens the saved location is kept as is, so a window may stay on a
            // secondary monitor.
            if (Screen.AllScreens.Length < 2)
            {
                if (MainConfigs.Config.FormLocation.X < 0 || MainConfigs.Config.FormLocation.X > Screen.PrimaryScreen.Bounds.Width)
                {
                    // Y is only clamped inside this branch, so a negative Y with an in-range X is
                    // left unchanged.
                    form.Location = new Point(0, (form.Location.Y >= 0 ? form.Location.Y : 0));
                }
            }
            // Size and Location are set first so they become the normal bounds that the form
            // returns to when it is restored from maximized.
            form.WindowState = (MainConfigs.Config.FullScreen ? FormWindowState.Maximized : FormWindowState.Normal);
            form.FormBorderStyle = (MainConfigs.Config.FormBorder ? FormBorderStyle.Sizable : FormBorderStyle.None);
        }

        /// <summary>
        /// 读取label参数信息
        /// </summary>
        private void ReadLabelInfo(Label label)
        {
            try
            {
                // These two labels are skipped in reading, saving and binding alike, so their text
                // and layout are never taken from or written to the configuration.
                if (label.Name == "GameSN" || label.Name == "labelCurTime")
                {
                    return;
                }
                // The XPath is built from the control's Name, for example "Labels/LabelAwardNum".
                // A missing node leaves the label with its designer values, and renaming a control
                // in the designer detaches it from its saved node.
                XmlNode xmlNode = MainConfigs.XmlDoc.DocumentElement.SelectSingleNode("Labels/" + label.Name);
                if (xmlNode != null)
                {
                    ControlElement controlElement = new ControlElement(xmlNode, label);
                    label.Text = controlElement.Content;
                    label.Location = new Point(controlElement.X, controlElement.Y);
                    label.Width = controlElement.Width;
                    label.Height = controlElement.Height;
                    label.Font = controlElement.Font;
                    label.ForeColor = controlElement.FontColor;
                    label.BackColor = controlElement.BackColor;
                    label.AutoSize = controlElement.AutoSize;
                    label.Visible = controlElement.Visible;
                    label.TextAlign = controlElement.TextAlign;
                    // For these three labels the configured content is kept in Tag and the visible
                    // text is cleared, so the text only appears once other code fills it from Tag.
                    if (label.Name == "LabelAwardNum" || label.Name == "LabelAwardInfo" || label.Name == "LabelAwardTitle")
                    {
                        // An empty configured content keeps the Tag the label already had instead
                        // of replacing it with an empty string.
                        label.Tag = (string.IsNullOrEmpty(controlElement.Content) ? label.Tag : controlElement.Content);
                        label.Text = "";
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception is only logged. Properties assigned before the failure stay
                // applied, and the loop in ReadContrlConfig continues with the next control.
                LogFile.WriteLog(exc);
            }
        }

        /// <summary>
        /// 读取按钮参数信息
        /// </summary>
        /// <param name="button">按钮控件</param>
        private void ReadButtonInfo(Button button)
        {
            try
            {
                XmlNode xmlNode = MainConfigs.XmlDoc.DocumentElement.SelectSingleNode("Buttons/" + button.Name);
                if (xmlNode != null)
                {
                    ControlElement controlElement = new ControlElement(xmlNode, button);
                    button.Location = new Point(controlElement.X, controlElement.Y);
                    button.Width = controlElement.Width;
                    button.Height = controlElement.Height;
                    button.Font = controlElement.Font;
                    button.ForeColor = controlElement.FontColor;
                    button.BackColor = controlElement.BackColor;
                    // The background image is replaced only when the node names a file. Otherwise
                    // any image set in the designer stays, and the check below then picks the flat
                    // style for that image.
                    if (!string.IsNullOrEmpty(controlElement.ImageFile))
                    {
                        button.BackgroundImage = ImagePro.FromImage(controlElement.ImageFile);
                    }
                    if (button.BackgroundImage != null)
                    {
                        button.FlatAppearance.BorderSize = 0;
                        button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        // The file name is kept on the image so that SaveButtonInfo can write it
                        // back as ImageFile. When no file was named, this stores an empty string
                        // even if a designer image is shown.
                        button.BackgroundImage.Tag = controlElement.ImageFile;
                    }
                    else
                    {
                        button.FlatAppearance.BorderSize = 1;
                        button.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    }
                    button.TextAlign = controlElement.TextAlign;
                    button.Visible = controlElement.Visible;
                }
            }
            catch (Exception exc)
            {
                LogFile.WriteLog(exc);
            }
        }

        /// <summary>
        /// 读取图片框参数信息
        /// </summary>
        /// <param name="pictureBox">图片框控件</param>
        private void ReadPictureBoxInfo(PictureBox pictureBox)
        {
            try
            {
                XmlNode xmlNode = MainConfigs.XmlDoc.DocumentElement.SelectSingleNode("Pictures/" + pictureBox.Name);
                if (xmlNode != null)
                {
                    ControlElement controlElement = new ControlElement(xmlNode, pictureBox);
                    pictureBox.Location = new Point(controlElement.X, controlElement.Y);
                    pictureBox.Width = controlElement.Width;
                    pictureBox.Height = controlElement.Height;
                    pictureBox.BackColor = controlElement.BackColor;
                    pictureBox.Visible = controlElement.Visible;
                    // No Tag is set on the loaded image here, and SavePictureBoxInfo writes
                    // ImageFile only when a Tag is present.
                    if (!string.IsNullOrEmpty(controlElement.ImageFile))
                    {
                        pictureBox.BackgroundImage = ImagePro.FromImage(controlElement.ImageFile);
                    }
                }
            }
            catch (Exception exc)
            {
                LogFile.WriteLog(exc);
            }
        }

        public void SetScreenResolution(Rectangle screenRect, Form frmMain)
        {
        }

        public void ControlAutoSize(Form Form)
        {
        }

        /// <summary>
        /// 窗体全屏：去掉边框并铺满所在屏幕
        /// </summary>
        /// <param name="frm">程序主窗体</param>
        public void MaxToFullScreen(Form frm)
        {
            frm.FormBorderStyle = FormBorderStyle.None;
            // A window that is already maximized is restored first, so it is maximized again
            // without the border and covers the whole screen.
            frm.WindowState = FormWindowState.Normal;
            frm.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 保存窗体控件的布局配置
        /// </summary>
        /// <param name="frm">程序主窗体</param>
        public void SaveContrlConfig(Form frm)
        {
            // Properties are only copied into the in-memory document here. Writing to disk happens
            // in XmlHelper.Save, which SaveScreenResolution calls when isWinClosing is true.
            foreach (Control ctrlObj in frm.Controls)
            {
                if (ctrlObj is Label)
                {
                    SaveLabelInfo((Label)ctrlObj);
                    continue;
                }
                if (ctrlObj is JumpPanel)
                {
                    SaveJumpPanelInfo((JumpPanel)ctrlObj);
                    continue;
                }
                if (ctrlObj is Button)
                {
                    SaveButtonInfo((Button)ctrlObj);
                    continue;
                }
                if (ctrlObj is PictureBox)
                {
                    SavePictureBoxInfo((PictureBox)ctrlObj);
                    continue;
                }
            }
        }

        /// <summary>
        /// 保存label参数信息
        /// </summary>
        private void SaveLabelInfo(Label label)
        {
            try
            {
                if (label.Name == "GameSN" || label.Name == "labelCurTime")
                {
                    return;
                }
                // Labels read the parent node from MainConfigs.XmlDoc, while the other save
                // methods use XmlHelper.Document.
                XmlNode parentNode = MainConfigs.XmlDoc.DocumentElement.SelectSingleNode("Labels");
                // The Labels group node is created on first save, so a configuration without any
                // label entries gains one here.
                if (parentNode == null)
                {
                    parentNode = XmlHelper.AddNode("Labels");
                }
                // Each label is stored as a child element named exactly after the control, the
                // same path that ReadLabelInfo looks up.
                XmlNode xmlNode = parentNode.SelectSingleNode(label.Name);
                if (xmlNode == null)
                {
                    xmlNode = XmlHelper.GetOrAddNode(parentNode, label.Name);
                }
                XmlHelper.SetAttribute(xmlNode, "X", label.Location.X);
                XmlHelper.SetAttribute(xmlNode, "Y", label.Location.Y);
                XmlHelper.SetAttribute(xmlNode, "Width", label.Width);
                XmlHelper.SetAttribute(xmlNode, "Height", label.Height);
                XmlHelper.SetAttribute(xmlNode, "FontAttr", label.Font.FontFamily.GetName(16));
                // The font size is rounded to a whole number with ties going to even. Example:
                // 10.5 is stored as 10, 11.5 as 12. Buttons store the fractional size instead.
                XmlHelper.SetAttribute(xmlNode, "FontSize", Convert.ToInt32(label.Font.Size));
                XmlHelper.SetAttribute(xmlNode, "FontColor", ColorTranslator.ToHtml(label.ForeColor));
                XmlHelper.SetAttribute(xmlNode, "Bold", label.Font.Bold);
                XmlHelper.SetAttribute(xmlNode, "Italic", label.Font.Italic);
                XmlHelper.SetAttribute(xmlNode, "Underline", label.Font.Underline);
                XmlHelper.SetAttribute(xmlNode, "BackColor", ColorTranslator.ToHtml(label.BackColor));
                XmlHelper.SetAttribute(xmlNode, "AutoSize", label.AutoSize);
                XmlHelper.SetAttribute(xmlNode, "TextAlign", label.TextAlign);
                XmlHelper.SetAttribute(xmlNode, "Visible", label.Visible);
                // This tests whether the name occurs anywhere in the comma-joined string, so a
                // name that is only part of one of these three names is also skipped. For these
                // labels the configured text lives in Tag and Text is blank, so saving Text would
                // wipe the node's content.
                if ("LabelAwardNum,LabelAwardInfo,LabelAwardTitle".IndexOf(label.Name) == -1)
                {
                    // Other labels keep their text as the node's inner text, trimmed of
                    // surrounding whitespace.
                    xmlNode.InnerText = label.Text.Trim();
                }
            }
            catch (Exception exc)
            {
                LogFile.WriteLog(exc);
            }
        }

        /// <summary>
        /// 保存按钮参数信息
        /// </summary>
        /// <param name="button">按钮控件</param>
        private void SaveButtonInfo(Button button)
        {
            try
            {
                XmlNode parentNode = XmlHelper.Document.DocumentElement.SelectSingleNode("Buttons");
                if (parentNode == null)
                {
                    parentNode = XmlHelper.AddNode("Buttons");
                }
                XmlNode xmlNode = parentNode.SelectSingleNode(button.Name);
                if (xmlNode == null)
                {
                    xmlNode = XmlHelper.GetOrAddNode(parentNode, button.Name);
                }
                XmlHelper.SetAttribute(xmlNode, "X", button.Location.X);
                XmlHelper.SetAttribute(xmlNode, "Y", button.Location.Y);
                XmlHelper.SetAttribute(xmlNode, "Width", button.Width);
                XmlHelper.SetAttribute(xmlNode, "Height", button.Height);
                XmlHelper.SetAttribute(xmlNode, "FontAttr", button.Font.FontFamily.GetName(16));
                // Unlike labels, the float size is stored unrounded, for example 10.5 stays 10.5.
                XmlHelper.SetAttribute(xmlNode, "FontSize", button.Font.Size);
                XmlHelper.SetAttribute(xmlNode, "FontColor", ColorTranslator.ToHtml(button.ForeColor));
                XmlHelper.SetAttribute(xmlNode, "Bold", button.Font.Bold);
                XmlHelper.SetAttribute(xmlNode, "Italic", button.Font.Italic);
                XmlHelper.SetAttribute(xmlNode, "Underline", button.Font.Underline);
                XmlHelper.SetAttribute(xmlNode, "BackColor", ColorTranslator.ToHtml(button.BackColor));
                // The Tag set by ReadButtonInfo makes the save round-trip. An image without a Tag,
                // such as one set only in the designer, saves an empty ImageFile.
                XmlHelper.SetAttribute(xmlNode, "ImageFile", (button.BackgroundImage != null && button.BackgroundImage.Tag != null) ? button.BackgroundImage.Tag.ToString() : "");
                XmlHelper.SetAttribute(xmlNode, "TextAlign", button.TextAlign);
                XmlHelper.SetAttribute(xmlNode, "Visible", button.Visible);
                // Button text is stored without trimming, while label text is trimmed.
                xmlNode.InnerText = button.Text;
            }
            catch (Exception exc)
            {
                LogFile.WriteLog(exc);
            }
        }

        /// <summary>
        /// 保存图片框参数信息
        /// </summary>
        /// <param name="pictureBox">图片框控件</param>
        private void SavePictureBoxInfo(PictureBox pictureBox)
        {
            try
            {
                XmlNode parentNode = XmlHelper.Document.DocumentElement.SelectSingleNode("Pictures");
                if (parentNode == null)
                {
                    parentNode = XmlHelper.AddNode("Pictures");
                }
                XmlNode xmlNode = parentNode.SelectSingleNode(pictureBox.Name);
                if (xmlNode == null)
                {
                    xmlNode = XmlHelper.GetOrAddNode(parentNode, pictureBox.Name);
                }
                XmlHelper.SetAttribute(xmlNode, "X", pictureBox.Location.X);
                XmlHelper.SetAttribute(xmlNode, "Y", pictureBox.Location.Y);
                XmlHelper.SetAttribute(xmlNode, "Width", pictureBox.Width);
                XmlHelper.SetAttribute(xmlNode, "Height", pictureBox.Height);
                XmlHelper.SetAttribute(xmlNode, "BackColor", ColorTranslator.ToHtml(pictureBox.BackColor));
                XmlHelper.SetAttribute(xmlNode, "Visible", pictureBox.Visible);
                string imageFile = null;
                // Only an image whose Tag holds a file name is recorded.
                if (pictureBox.BackgroundImage != null && pictureBox.BackgroundImage.Tag != null)
                {
                    imageFile = pictureBox.BackgroundImage.Tag.ToString();
                }
                // When there is no name, the node's previous ImageFile attribute is left untouched
                // rather than cleared.
                if (imageFile != null)
                {
                    XmlHelper.SetAttribute(xmlNode, "ImageFile", imageFile);
                }
            }
            catch (Exception exc)
            {
                LogFile.WriteLog(exc);
            }
        }

        /// <summary>
        /// 保存滚动面板参数信息
        /// </summary>
        /// <param name="jumpPanel">滚动面板控件</param>
        private void SaveJumpPanelInfo(JumpPanel jumpPanel)
        {
            try
            {
                // The node name is fixed instead of taken from the control, so every JumpPanel on
                // the form writes the same node and the last one in frm.Controls wins.
                XmlNode xmlNode = XmlHelper.Document.DocumentElement.SelectSingleNode("JumpPanel");
                if (xmlNode == null)
                {
                    xmlNode = XmlHelper.AddNode("JumpPanel");
                }
                XmlHelper.SetAttribute(xmlNode, "X", jumpPanel.Location.X);
                XmlHelper.SetAttribute(xmlNode, "Y", jumpPanel.Location.Y);
                XmlHelper.SetAttribute(xmlNode, "Width", jumpPanel.Width);
                XmlHelper.SetAttribute(xmlNode, "Height", jumpPanel.Height);
                XmlHelper.SetAttribute(xmlNode, "TextAlign", jumpPanel.TextAlign);
                XmlHelper.SetAttribute(xmlNode, "FontAttr", jumpPanel.Font.FontFamily.GetName(16));
                XmlHelper.SetAttribute(xmlNode, "ForeColor", ColorTranslator.ToHtml(jumpPanel.ForeColor));
                XmlHelper.SetAttribute(xmlNode, "Bold", jumpPanel.Font.Bold);
                XmlHelper.SetAttribute(xmlNode, "Italic", jumpPanel.Font.Italic);
                XmlHelper.SetAttribute(xmlNode, "Underline", jumpPanel.Font.Underline);
                // The font size range is saved in place of a single font size.
                XmlHelper.SetAttribute(xmlNode, "MinFontSize", jumpPanel.MinFontSize);
                XmlHelper.SetAttribute(xmlNode, "MaxFontSize", jumpPanel.MaxFontSize);
                XmlHelper.SetAttribute(xmlNode, "BackColor", ColorTranslator.ToHtml(jumpPanel.BackColor));
                XmlHelper.SetAttribute(xmlNode, "Visible", jumpPanel.Visible);
            }
            catch (Exception exc)
            {
                LogFile.WriteLog(exc);
            }
        }

        /// <summary>
        /// 保存屏幕分辨率
        /// </summary>
        /// <param name="screenRect">屏幕分辨率</param>
        /// <param name="frmSize">窗体大小</param>
        /// <param name="frmLocation">窗体坐标</param>
        /// <param name="frmWindowStateMinimized">窗体状态(最小化)</param>
        /// <param name="isWinClosing">窗体是否正在关闭</param>
        public void SaveScreenResolution(Rectangle screenRect, Size frmSize, Point frmLocation, bool frmWindowStateMinimized, bool isWinClosing)
        {
            try
            {
                XmlElement documentElement = XmlHelper.Document.DocumentElement;
                // Window settings are kept in a child of the root named by MainConfigs.rootName,
                // and that child is created when it is absent.
                XmlNode xmlNode = documentElement.SelectSingleNode(MainConfigs.rootName);
                if (xmlNode == null)
                {
                    xmlNode = XmlHelper.Document.CreateElement(MainConfigs.rootName);
                    documentElement.AppendChild(xmlNode);
                }
                XmlHelper.SetAttribute(xmlNode, "FullScreen", MainConfigs.Config.FullScreen);
                // Written to the node that MainConfigs reads the window settings from.
                XmlHelper.SetAttribute(xmlNode, "MainMenuAutoHide", MainConfigs.Config.MainMenuAutoHide);
                XmlHelper.SetAttribute(xmlNode, "ScreenWidth", screenRect.Width);
                XmlHelper.SetAttribute(xmlNode, "ScreenHeight", screenRect.Height);
                // While the form is minimized its size and position are not the user's layout, so
                // the last saved values are kept.
                if (!frmWindowStateMinimized)
                {
                    XmlHelper.SetAttribute(xmlNode, "Width", frmSize.Width);
                    XmlHelper.SetAttribute(xmlNode, "Height", frmSize.Height);
                    // Coordinates at or below -3200 are stored as 0. Example: X = -32000 saves 0,
                    // while X = -100 saves -100.
                    XmlHelper.SetAttribute(xmlNode, "X", (frmLocation.X > -3200) ? frmLocation.X : 0);
                    XmlHelper.SetAttribute(xmlNode, "Y", (frmLocation.Y > -3200) ? frmLocation.Y : 0);
                }
                // Only the closing call writes the file. Earlier calls just update the document,
                // which is later saved along with it.
                if (isWinClosing)
                {
                    XmlHelper.Save();
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// 窗体控件绑定鼠标事件
        /// </summary>
        /// <param name="frm">程序主窗体</param>
        public void ContrlBindEvent(Form frm)
        {
            foreach (Control control in frm.Controls)
            {
                // The two excluded labels fall into the else branch, where none of the other type
                // checks match, so they get neither a border nor drag handling.
                if (control is Label && control.Name != "GameSN" && control.Name != "labelCurTime")
                {
                    Label label = (Label)control;
                    // The single border marks the control as editable while layout mode is on;
                    // ContrlBindCancelEvent removes it.
                    label.BorderStyle = BorderStyle.FixedSingle;
                    DragResizeControl.BindControl(label);
                }
                else
                {
                    if (control is Button)
                    {
                        DragResizeControl.BindControl((Button)control);
                        continue;
                    }
                    if (control is PictureBox)
                    {
                        PictureBox pictureBox = (PictureBox)control;
                        pictureBox.BorderStyle = BorderStyle.FixedSingle;
                        DragResizeControl.BindControl(pictureBox);
                        continue;
                    }
                    if (control is JumpPanel)
                    {
                        JumpPanel jumpPanel = (JumpPanel)control;
                        jumpPanel.BorderStyle = BorderStyle.FixedSingle;
                        DragResizeControl.BindControl(jumpPanel);
                    }
                }
            }
            // A fresh menu helper is created on each call, and it attaches the layout context menu
            // to the form.
            new LayoutContextMenu().BindControl(frm);
        }

        /// <summary>
        /// 窗体控件绑定取消鼠标事件
        /// </summary>
        /// <param name="frm">程序主窗体</param>
        public void ContrlBindCancelEvent(Form frm)
        {
            foreach (Control control in frm.Controls)
            {
                if (control is Label && control.Name != "GameSN" && control.Name != "labelCurTime")
                {
                    Label label = (Label)control;
                    // The border is set to None whatever it was before binding, so a border from
                    // the designer is not restored.
                    label.BorderStyle = BorderStyle.None;
                    DragResizeControl.CancelControl(label);
                }
                else
                {
                    if (control is Button)
                    {
                        DragResizeControl.CancelControl((Button)control);
                        continue;
                    }
                    if (control is PictureBox)
                    {
                        PictureBox pictureBox = (PictureBox)control;
                        pictureBox.BorderStyle = BorderStyle.None;
                        DragResizeControl.CancelControl(pictureBox);
                        continue;
                    }
                    if (control is JumpPanel)
                    {
                        JumpPanel jumpPanel = (JumpPanel)control;
                        jumpPanel.BorderStyle = BorderStyle.None;
                        DragResizeControl.CancelControl(jumpPanel);
                    }
                }
            }
            // Uses a new helper instance, matching the one created in ContrlBindEvent.
            new LayoutContextMenu().CancelControl(frm);
        }

        /// <summary>
        /// 添加一个父菜单，循环遍历指定目录下所有图片文件至父菜单列，图片文件通过菜单显示出来
        /// </summary>
        /// <param name="parentMenu">父菜单</param>
        public void BindBackBgChildMenu(ToolStripMenuItem parentMenu)
        {
            // The first entry lets the user pick any image from disk; it is added before the
            // folder check, so it appears even when the backgrounds folder is missing.
            ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem("本机图片", null, new EventHandler(LocalImageMenu_Click));
            parentMenu.DropDownItems.Add(toolStripMenuItem);
            if (LuckyDraw.Bll.StatsConfigs.Info.CopyRight)
            {
                toolStripMenuItem = new ToolStripMenuItem("网站介绍", null, new EventHandler(WebsiteMenu_Click));
                parentMenu.DropDownItems.Add(toolStripMenuItem);
            }
            parentMenu.DropDownItems.Add(new ToolStripSeparator());
            // If the folder is missing, the method returns after the separator, so the menu holds
            // only the fixed entries.
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "/images/bgs/");
            if (!di.Exists)
            {
                return;
            }
            List<string> ListSource = new List<string>();
            FileInfo[] files = di.GetFiles();
            for (int i = 0; i < files.Length; i++)
            {
                FileInfo fileInfo = files[i];
                // Extensions are compared case-sensitively, so a file ending in ".JPG" or ".PNG"
                // is not listed.
                if (fileInfo.Extension == ".jpg" || fileInfo.Extension == ".jpeg" || fileInfo.Extension == ".png"
                    || fileInfo.Extension == ".bmp" || fileInfo.Extension == ".gif")
                {
                    ListSource.Add(fileInfo.Name);
                }
            }
            // Fixes the display order of the listed file names. Names not present in the folder
            // are skipped, and anything else in the folder is appended afterwards.
            string[] array = new string[]
            {
                "正方形.png",
                "18.08.jpeg",
                "APERO.jpg",
                "bg.jpg",
                "蓝-18.08.jpeg",
                "蓝-APERO.jpg",
                "蓝-bg.jpg",
                "蓝-底部焦性.jpeg",
                "蓝色.jpg",
                "蓝色2.jpeg",
                "蓝色3.jpeg",
                "蓝色4.jpeg",
                "蓝色5.jpg",
                "蓝色6.jpg",
                "蓝色优化.jpeg",
                "蓝-顶纯焦性.jpeg",
                "蓝-顶焦履焦性.jpeg",
                "蓝色.jpg",
                "蓝-顶鞋焦性.jpeg",
                "底部焦性.jpeg",
                "黑-18.08.jpg",
                "黑-APERO.jpg",
                "黑-bg.jpg",
                "蓝色.jpg",
                "黑-底部焦性.jpeg",
                "黑色2.jpeg",
                "黑色.jpeg",
                "黑色优化.jpeg",
                "黑-顶纯焦性.jpeg",
                "蓝色.jpg"
            };
            List<ToolStripItem> ListTarget = new List<ToolStripItem>();
            for (int i = 0; i < array.Length; i++)
            {
                string bgFileName = array[i];
                // This name acts as a group marker and always yields a separator, whether or not
                // the neighbouring files exist, so the menu can show separators next to each other
                // or with nothing between them.
                if (bgFileName == "蓝色.jpg")
                {
                    ListTarget.Add(new ToolStripSeparator());
                }
                else if (ListSource.Contains(bgFileName))
                {
                    toolStripMenuItem = new ToolStripMenuItem(bgFileName, null, new EventHandler(DrawingBgMenu_Click));
                    toolStripMenuItem.MouseHover += new EventHandler(BgMenuItem_MouseHover);
                    toolStripMenuItem.Tag = bgFileName;
                    ListTarget.Add(toolStripMenuItem);
                }
            }
            // Items from the first pass have the full file name as Text, so this test excludes
            // them. Separators have no text, so a real file with the marker name is added here.
            foreach (string dirBg in ListSource)
            {
                if (!ListTarget.Exists(delegate (ToolStripItem item)
                {
                    return item.Text == dirBg;
                }))
                {
                    // Appended files show their name without the extension, while the Tag keeps
                    // the full name for the click and hover handlers.
                    toolStripMenuItem = new ToolStripMenuItem(dirBg.Substring(0, dirBg.LastIndexOf('.')), null, new EventHandler(DrawingBgMenu_Click));
                    toolStripMenuItem.MouseHover += new EventHandler(BgMenuItem_MouseHover);
                    toolStripMenuItem.Tag = dirBg;
                    ListTarget.Add(toolStripMenuItem);
                }
            }
            // Items are collected first and added in one pass, after the fixed entries and the
            // separator.
            foreach (ToolStripItem item in ListTarget)
            {
                parentMenu.DropDownItems.Add(item);
            }
        }
        private void DrawingBgMenu_Click(object sender, EventArgs e)
        {
            // Changing the background requires the advanced permission; without it the click does
            // nothing.
            if (frmLogin.ValidPurview(LoginWay.Advance))
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
                // Stores a path relative to the application folder. SaveConfigInfo and
                // XmlHelper.Save then persist it before the main form reloads the image.
                MainConfigs.Config.DrawingBgFile = "/images/bgs/" + toolStripMenuItem.Tag.ToString();
                MainConfigs.SaveConfigInfo();
                XmlHelper.Save();
                frmMain.Instance.ChangeDrawingBgImage();
            }
        }
        private void LocalImageMenu_Click(object sender, EventArgs e)
        {
            if (!frmLogin.ValidPurview(LoginWay.Advance))
            {
                return;
            }
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = LuckyDraw.Bll.ImagePro.ImageFormatForDialog;
            openFileDialog.DefaultExt = ".jpg";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The selected file is copied into the backgrounds folder, and the value
                    // returned by CopyFile is used as the file name in the stored path.
                    MainConfigs.Config.DrawingBgFile = "/images/bgs/" + FilePro.CopyFile(openFileDialog.FileName, "/images/bgs/");
                    MainConfigs.SaveConfigInfo();
                    XmlHelper.Save();
                    frmMain.Instance.ChangeDrawingBgImage();
                }
                catch (Exception ex)
                {
                    // A failed copy or save is shown to the user, and the configured background is
                    // left as before because the assignment never completes.
                    MessageBox.Show(ex.Message);
                }
            }
        }
        private void WebsiteMenu_Click(object sender, EventArgs e)
        {
            // Opens a fixed address in the browser; no permission check is made.
            LuckyDraw.Bll.Common.OpenUrl("http://www.vendor.example");
        }
        private void BgMenuItem_MouseHover(object sender, EventArgs e)
        {
            // Hovering previews a background without saving it. The same permission check applies,
            // so users without it see no preview.
            if (frmLogin.ValidPurview(LoginWay.Advance))
            {
                ToolStripMenuItem toolStripMenuItem = (ToolStripMenuItem)sender;
                if (toolStripMenuItem.Tag == null)
                {
                    return;
                }
                // The path is passed to the overload that takes a path, which changes the
                // displayed image while the stored DrawingBgFile stays as it was.
                string bgPath = "/images/bgs/" + toolStripMenuItem.Tag.ToString();
                frmMain.Instance.ChangeDrawingBgImage(bgPath);
            }
        }
    }
}

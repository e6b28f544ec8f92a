/*
 * Builds a WinForms screen from an XML scene document and writes the screen's state back into that
 * same document. ReadContrls first strips existing labels and picture boxes, then applies the
 * panelForm node to the form. It then creates one Label per child of panel and one PictureBox per
 * child of body-content, and restacks them by TabIndex. SaveContrls reverses this: it prunes XML
 * children with no matching control, rewrites attributes from the live form and its direct
 * children, and saves the file. All methods share the single XmlPro instance and its XmlDoc, which
 * Restore can replace wholesale.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.IO;

namespace LuckyDraw.Bll.Xml
{
    public class Scene
    {
        /// <summary>
        /// The XmlPro built here holds the document that every read, save and restore in this class
        /// works on.
        /// </summary>
        public Scene(string xmlFileName)
        {
            _xmlFilePath = Application.StartupPath + "\\" + xmlFileName;
            
            // XmlPro puts the bare name under StartupPath\Config\ itself.
            _xmlPro = new XmlPro(xmlFileName);
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        /// <param name="frm"></param>
        public void ReadContrls(Form frm)
        {
            // Each failure is logged and shown in a message box; controls added before the failing
            // node stay on the form.
            try
            {
                // Clearing first keeps repeated calls, such as a reload after Restore, from
                // stacking duplicate controls.
                DisposeAllLocalImage(frm);
                // InitFormSize has its own try block, so a missing document or panelForm node only
                // gets logged there before the null check below returns.
                InitFormSize(frm);
                if (_xmlPro.XmlDoc == null || _xmlPro.XmlDoc.DocumentElement == null)
                {
                    return;
                }

                var panelXmlNode = _xmlPro.XmlDoc.DocumentElement.SelectSingleNode("panel");
                if (panelXmlNode != null)
                {
                    foreach (XmlNode node in panelXmlNode.ChildNodes)
                    {
                        // Each child element becomes one control whose Name is taken from the
                        // node, and SaveContrls later matches XML nodes back to controls by that
                        // Name.
                        Label el = BuildTextBoxFromXml(node);
                        frm.Controls.Add(el);
                    }
                }

                var xmlNode2 = _xmlPro.XmlDoc.DocumentElement.SelectSingleNode(@"body-content");
                if (xmlNode2 != null)
                {
                    foreach (XmlNode node in xmlNode2.ChildNodes)
                    {
                        var pic = BuildPictureControlFromXml(node);
                        frm.Controls.Add(pic);
                    }
                }

                // This runs after both loops so that every new control takes part in the TabIndex
                // restacking.
                SetCtrlLayoutIndex(frm);
            }
            catch(Exception ex)
            {
                LogFile.WriteLog(ex);
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The method walks the whole control tree and removes every Label and PictureBox at any
        /// depth from its own parent. Other control types stay, along with their remaining
        /// children.
        /// </summary>
        private void DisposeAllLocalImage(Control frm)
        {
            // The collection is copied to an array because removing items from frm.Controls while
            // enumerating it directly would invalidate the enumerator.
            Control[] controls = new Control[frm.Controls.Count];
            frm.Controls.CopyTo(controls, 0);
            foreach (Control control in controls)
            {
                if (control.Controls.Count > 0)
                {
                    // Children are cleared before their parent is checked, so a Label or
                    // PictureBox that contains others is emptied before it is itself removed.
                    DisposeAllLocalImage(control);
                }
                if (control is PictureBox)
                {
                    frm.Controls.Remove(control);
                    continue;
                }
                if (control is Label)
                {
                    frm.Controls.Remove(control);
                    continue;
                }
            }
        }


        /// <summary>
        /// 初始化主界面尺寸
        /// </summary>
        /// <param name="frm">Form</param>
        private void InitFormSize(Form frm)
        {
            try
            {
                var formXmlNode = _xmlPro.XmlDoc.DocumentElement.SelectSingleNode(@"panelForm");
                if (formXmlNode == null)
                {
                    return;
                }

                // The ControlElement supplies the parsed size, position and colour that are
                // applied to the form.
                var panelForm = new ControlElement(formXmlNode, frm);

                frm.BackColor = panelForm.BackColor;

                frm.Size = new Size(panelForm.Width, panelForm.Height);

                frm.Location = new Point(panelForm.X, panelForm.Y);

                // The clamp applies only when one screen is attached. For example, on a 1920-wide
                // primary screen X=2000 or X=-10 is reset to 0, while X=1920 is kept. Y is forced
                // up to 0 only when X was out of range.
                if (Screen.AllScreens.Length < 2)
                {
                    if (frm.Location.X < 0 || frm.Location.X > Screen.PrimaryScreen.Bounds.Width)
                    {
                        frm.Location = new Point(0, frm.Location.Y >= 0 ? frm.Location.Y : 0);
                    }
                }

                var  wndStyle = _xmlPro.GetAttr(formXmlNode, "windowState");
                // When the attribute is present it must name a FormWindowState member exactly.
                // Otherwise Enum.Parse throws, and the later border and background steps are
                // skipped and only the exception is logged.
                frm.WindowState = wndStyle == null ? frm.WindowState : (FormWindowState)Enum.Parse(typeof(FormWindowState), wndStyle);

                var  borderStyle = _xmlPro.GetAttr(formXmlNode, "borderStyle");
                frm.FormBorderStyle = borderStyle == null ? frm.FormBorderStyle : (FormBorderStyle)Enum.Parse(typeof(FormBorderStyle), borderStyle);


                var bgFile  = _xmlPro.GetAttr(formXmlNode, "bgImageFile");
                // A missing attribute keeps the current background.
                frm.BackgroundImage = bgFile == null ? frm.BackgroundImage : ImagePro.FromImage(bgFile);
                
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// 反序列化创建Label控件
        /// </summary>
        /// <param name="cNode">设置数据</param>
        /// <returns>生成的Label控件</returns>
        private Label BuildTextBoxFromXml(XmlNode cNode)
        {
            // Any exception yields null instead of a Label, and the caller adds that result as-is.
            try
            {
                var temControl = new Label();
                var element = new ControlElement(cNode, temControl);

                temControl.Name = element.ElementName;
                temControl.Text = element.Content;
                temControl.Width = element.Width;
                temControl.Height = element.Height;

                temControl.Location = new Point(element.X, element.Y);
                temControl.BackColor = element.BackColor;
                temControl.AutoSize = element.AutoSize;
                temControl.Visible = element.Visible;
                temControl.TextAlign = element.TextAlign;
                temControl.TabIndex = element.TabIndex;

                if (!string.IsNullOrEmpty(element.ImageFile))
                {
                    temControl.Image = ImagePro.FromImage(element.ImageFile);
                    if (temControl.Image != null)
                    {
                        // The file path is stored in the image's Tag, which is how
                        // SaveTextAttribute recovers the path to write back as imageFile.
                        temControl.Image.Tag = element.ImageFile;
                    }
                }

                // Font and colour come from ControlElement's parsing of the node's font
                // attributes.
                temControl.Font = element.Font;
                temControl.ForeColor = element.FontColor;

                return temControl;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// 反序列化创建PictureBox控件
        /// </summary>
        /// <param name="cNode">设置数据</param>
        /// <returns>生成的PictureBox控件</returns>
        private PictureBox BuildPictureControlFromXml(XmlNode cNode)
        {
            try
            {
                // Unlike the Label builder, the image goes into BackgroundImage, and its Tag keeps
                // the path for SavePictureBoxSize.
                var temControl = new PictureBox();
                var element = new ControlElement(cNode, temControl);


                temControl.Location = new Point(element.X, element.Y);

                if (!string.IsNullOrEmpty(element.ImageFile))
                {
                    temControl.BackgroundImage = ImagePro.FromImage(element.ImageFile);
                    if (temControl.BackgroundImage != null)
                    {
                        temControl.BackgroundImage.Tag = element.ImageFile;
                    }
                }

                temControl.Visible = element.Visible;

                temControl.Width = element.Width;

                temControl.Height = element.Height;

                temControl.Name = element.ElementName;

                temControl.BackColor = element.BackColor;

                temControl.TabIndex = element.TabIndex;

                // The layout is read straight from the node. An unknown name makes Enum.Parse
                // throw, which returns null for the whole control.
                var bgImageLayout = _xmlPro.GetAttr(cNode, "bgImageLayout");

                temControl.BackgroundImageLayout = bgImageLayout == null ? temControl.BackgroundImageLayout : (ImageLayout)Enum.Parse(typeof(ImageLayout), bgImageLayout);


                return temControl;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                return null;
            }
        }

        /// <summary>
        /// 按控件TabIndex排序图层,在窗体完成所有控件的添加后调用此函数
        /// </summary>
        /// <param name="parentCtr">父容器控件</param>
        public void SetCtrlLayoutIndex(Control parentCtr)
        {
            // Only direct Label and PictureBox children are sorted. The list is built by insertion
            // sort in ascending TabIndex, and equal values keep their enumeration order because a
            // new control goes after existing equals.
            List<Control> ctrList = new List<Control>();
            foreach (Control ctr in parentCtr.Controls)
            {
                if (!(ctr is Label) && !(ctr is PictureBox))
                {
                    continue;
                }

                int currentCount = ctrList.Count;
                for (int i = 0; i < ctrList.Count; i++)
                {
                    if (ctr.TabIndex < ctrList[i].TabIndex)
                    {
                        currentCount = i;
                        break;
                    }
                }

                // For example, TabIndex values 3, 1, 2 arrive in that order: 3 gives [3], 1 is
                // inserted before it, and 2 is inserted before 3, giving [1,2,3].
                ctrList.Insert(currentCount, ctr);
            }
            foreach (Control ctr in ctrList)
            {
                // Each BringToFront moves a control to the top, so the last one, with the highest
                // TabIndex, ends up topmost. Unsorted controls end up beneath all of these.
                ctr.BringToFront();
            }
        }

   

        /// <summary>
        /// 设置分辨率
        /// </summary>
        /// <param name="screenRect">分辨率宽高</param>
        /// <param name="frmMain">窗体</param>
        public void SetScreenResolution(Rectangle screenRect ,Form frmMain)
        {

        }

        /// <summary>
        /// 保存界面配置信息
        /// </summary>
        /// <param name="frm">窗体</param>
        public void SaveContrls(Form frm)
        {
            // The first pass removes XML entries whose element name matches no direct child
            // control name. The separate try block lets saving continue even if pruning fails.
            try
            {
                XmlNode node = _xmlPro.XmlDoc.DocumentElement.SelectSingleNode(@"panel");
                if (node != null)
                {
                    XmlNodeList cNodes = node.ChildNodes;
                    // Iterating backwards is needed because RemoveChild shrinks the live
                    // ChildNodes list. Going forwards would skip the node that slides into each
                    // removed slot.
                    for (int i = cNodes.Count - 1; i >= 0; i--)
                    {
                        if (!frm.Controls.ContainsKey(cNodes[i].Name))
                        {
                            node.RemoveChild(cNodes[i]);
                        }
                    }
                }

                node = _xmlPro.XmlDoc.DocumentElement.SelectSingleNode(@"body-content");
                if (node != null)
                {
                    XmlNodeList cNodes = node.ChildNodes;
                    for (int i = cNodes.Count - 1; i >= 0; i--)
                    {
                        if (!frm.Controls.ContainsKey(cNodes[i].Name))
                        {
                            node.RemoveChild(cNodes[i]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }

            try
            {
                SaveFormSize(frm);


                // Only direct children are saved. Each one is routed by type to the writer that
                // creates or updates its node.
                foreach (Control ctr in frm.Controls)
                {
                    if (ctr is PictureBox)
                    {
                        SavePictureBoxSize((PictureBox)ctr);
                    }
                    else if (ctr is Label)
                    {
                        Label lbl = (Label)ctr;

                        SaveTextAttribute(lbl);
                    }
                }

                // Nothing reaches disk until this call. The per-control writers only change the
                // in-memory document.
                _xmlPro.SaveXmlFile();
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                MessageBox.Show(ex.Message);
            }




        }

        private void SaveFormSize(Form frm)
        {
            try
            {
                XmlNode node;
                XmlElement el = _xmlPro.XmlDoc.DocumentElement;
                node = el.SelectSingleNode("panelForm");
                if (node == null)
                {
                    node = _xmlPro.XmlDoc.CreateElement("panelForm");
                    el.AppendChild(node);
                }

                // A minimized state is never stored, so the previously saved state is kept
                // instead.
                if (frm.WindowState != FormWindowState.Minimized)
                {
                    _xmlPro.ModifyAttr(node, "windowState", frm.WindowState);
                }

                if (frm.BackgroundImage != null && frm.BackgroundImage.Tag != null)
                {
                    _xmlPro.ModifyAttr(node, "bgImageFile", (frm.BackgroundImage.Tag));
                }

                // Size, position and screen resolution are written only in the Normal state, so a
                // maximized or minimized window leaves the last normal geometry in place.
                if (frm.WindowState == FormWindowState.Normal)
                {
                    _xmlPro.ModifyAttr(node, "resolutionWidth", Screen.FromControl(frm).Bounds.Width);
                    _xmlPro.ModifyAttr(node, "resolutionHeight", Screen.FromControl(frm).Bounds.Height);
                    _xmlPro.ModifyAttr(node, "width", frm.Size.Width);
                    _xmlPro.ModifyAttr(node, "height", frm.Size.Height);
                    // Coordinates at or below -3200 are saved as 0. For example, X=-3300 becomes 0
                    // while X=-100 is kept.
                    _xmlPro.ModifyAttr(node, "x", (frm.Location.X <= -3200) ? 0 : frm.Location.X);
                    _xmlPro.ModifyAttr(node, "y", (frm.Location.Y <= -3200) ? 0 : frm.Location.Y);
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// 保存每个Label配置信息
        /// </summary>
        /// <param name="lbl">Label控件</param>
        private void SaveTextAttribute(Label lbl)
        {
            try
            {
                XmlNode parentNode = _xmlPro.XmlDoc.DocumentElement.SelectSingleNode(@"panel");
                if (parentNode == null)
                {
                    parentNode = _xmlPro.AddNode(@"panel");
                }

                // The label's Name is used as an XPath step to find its child element, so the name
                // must be a valid XML element name. Otherwise the exception is logged and the
                // label is not saved.
                XmlNode node = parentNode.SelectSingleNode(lbl.Name);
                if (node == null)
                {
                    node = _xmlPro.AddNode(parentNode, lbl.Name);
                }

                _xmlPro.ModifyAttr(node, @"x", lbl.Location.X);
                _xmlPro.ModifyAttr(node, @"y", lbl.Location.Y);
                _xmlPro.ModifyAttr(node, @"width", lbl.Width);
                _xmlPro.ModifyAttr(node, @"height", lbl.Height);
                _xmlPro.ModifyAttr(node, @"font", lbl.Font.FontFamily.GetName(16));
                // Convert.ToInt32 rounds halves to even, so 10.5 is saved as 10 and 11.5 as 12.
                _xmlPro.ModifyAttr(node, @"fontSize", Convert.ToInt32(lbl.Font.Size));
                _xmlPro.ModifyAttr(node, @"fontColor", ColorTranslator.ToHtml(lbl.ForeColor));
                _xmlPro.ModifyAttr(node, @"bold", lbl.Font.Bold);
                _xmlPro.ModifyAttr(node, @"italic", lbl.Font.Italic);
                _xmlPro.ModifyAttr(node, @"underLine", lbl.Font.Underline);
                _xmlPro.ModifyAttr(node, @"backColor", ColorTranslator.ToHtml(lbl.BackColor));
                // When the label has no image carrying a path in its Tag, the attribute is cleared
                // to an empty string rather than left at its old value.
                _xmlPro.ModifyAttr(node, @"imageFile", (lbl.Image != null && lbl.Image.Tag != null) ? lbl.Image.Tag.ToString() : "");
                _xmlPro.ModifyAttr(node, @"autoSize", lbl.AutoSize);
                _xmlPro.ModifyAttr(node, @"textAlign", lbl.TextAlign);
                _xmlPro.ModifyAttr(node, @"visible", lbl.Visible);
                _xmlPro.ModifyAttr(node, @"tabIndex", lbl.TabIndex);    //在窗体控件枚举中的编号

                // "".IndexOf(name) returns 0 for an empty name and -1 otherwise, so the text is
                // written only for labels whose Name is non-empty.
                if ("".IndexOf(lbl.Name) == -1)
                {
                    node.InnerText = lbl.Text.Trim();
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// 保存每个PictureBox控件配置信息
        /// </summary>
        /// <param name="pic">PictureBox控件</param>
        private void SavePictureBoxSize(PictureBox pic)
        {
            try
            {
                XmlNode parentNode = _xmlPro.XmlDoc.DocumentElement.SelectSingleNode(@"body-content");
                if (parentNode == null)
                {
                    parentNode = _xmlPro.AddNode(@"body-content");
                }

                XmlNode node = parentNode.SelectSingleNode(pic.Name);
                if (node == null)
                {
                    node = _xmlPro.AddNode(parentNode, pic.Name);
                }

                _xmlPro.ModifyAttr(node, @"x", pic.Location.X);
                _xmlPro.ModifyAttr(node, @"y", pic.Location.Y);
                _xmlPro.ModifyAttr(node, @"width", pic.Width);
                _xmlPro.ModifyAttr(node, @"height", pic.Height);
                _xmlPro.ModifyAttr(node, @"backColor", ColorTranslator.ToHtml(pic.BackColor));
                _xmlPro.ModifyAttr(node, @"visible", pic.Visible);
                _xmlPro.ModifyAttr(node, @"bgImageLayout", pic.BackgroundImageLayout);
                _xmlPro.ModifyAttr(node, @"tabIndex", pic.TabIndex);

                // Unlike labels, a picture box without a tagged background image leaves any
                // existing imageFile attribute unchanged.
                string imageFile = (pic.BackgroundImage != null && pic.BackgroundImage.Tag != null) ? pic.BackgroundImage.Tag.ToString() : null;
                if (imageFile != null)
                {
                    _xmlPro.ModifyAttr(node, @"imageFile", imageFile);
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// 设置界面背景
        /// </summary>
        /// <param name="bgFile">背景文件路径</param>
        public void SaveBgImage(string bgFile)
        {
            // This writes only the bgImageFile attribute and saves the file immediately, without
            // touching the form or its controls.
            try
            {
                XmlElement el = _xmlPro.XmlDoc.DocumentElement;
                XmlNode node = el.SelectSingleNode("panelForm");
                if (node == null)
                {
                    node = _xmlPro.XmlDoc.CreateElement("panelForm");
                    el.AppendChild(node);
                }


                _xmlPro.ModifyAttr(node, "bgImageFile", bgFile);
                SaveXmlFile();
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        public bool SaveXmlFile()
        {
            return _xmlPro.SaveXmlFile();
        }

        /// <summary>
        /// 配置恢复为初始化状态
        /// </summary>
        public void Restore()
        {
            // The built-in default XML string replaces the whole in-memory document and is written
            // to the file. The form keeps its current controls until ReadContrls runs again.
            string xmlStr = Constant.SceneConfigDefault;
            try
            {
                TextReader tr = new StringReader(xmlStr);
                _xmlPro.XmlDoc = new System.Xml.XmlDocument();
                _xmlPro.XmlDoc.Load(tr);

                _xmlPro.SaveXmlFile();
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        private string _xmlFilePath;
        /// <summary>
        /// This is the single document holder shared by every load and save path. Restore swaps its
        /// XmlDoc, so later calls see the default configuration.
        /// </summary>
        private XmlPro _xmlPro;
    }
}

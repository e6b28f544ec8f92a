/*
 * Holds the position, size, font, colours, text, image path, visibility, alignment and tab index
 * of one on-screen control, loaded from an XML element and written back to one. The constructor
 * sets fallback values and then calls ReadFromXml, which takes each setting from an attribute of
 * the node when it is present and otherwise from the WinForms control passed in. BaseInfoToXml,
 * reached through ToXml, writes a subset of these settings back under the same attribute keys,
 * with the text as a CDATA child, so a saved element can be read again. GetFont builds a font from
 * the same font attributes without needing an instance.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    public class ControlElement
    {
        /// <summary>
        /// The values set here are kept only for fields that ReadFromXml leaves untouched,
        /// including fields it never reaches when it throws partway and returns false. The
        /// constructor discards that bool result, so constructing alone does not tell the caller
        /// whether reading succeeded.
        /// </summary>
        public ControlElement(XmlNode textNode, Control label)
        {
            this.fontColor = Color.Black;

            this.x = 100;
            this.y = 100;
            this.width = 100;
            this.height = 100;

            this.autoSize = true;
            this.visible = true;

            this.ReadFromXml(textNode, label);
        }

        /// <summary>
        /// Set from the XML node's name on read and used as the tag name on write, so a round trip
        /// keeps the element name.
        /// </summary>
        public string ElementName ;

        protected System.Drawing.Font font;
        public System.Drawing.Font Font
        {

            get { return this.font; }
            set { this.font = value; }
        }

        private Color fontColor;
        public Color FontColor
        {
            get { return this.fontColor; }
            set { this.fontColor = value; }
        }


        protected int x;
        public int X
        {
            get { return x; }
            set { this.x = value; }
        }

        protected int y;
        public int Y
        {
            get { return this.y; }
            set { this.y = value; }
        }

        protected int width;
        public int Width
        {
            get { return this.width; }
            set { this.width = value; }
        }

        protected int height;
        public int Height
        {
            get { return this.height; }
            set { this.height = value; }
        }

        private string content;
        public string Content
        {
            get { return this.content; }
            set { this.content = value; }
        }

        private bool autoSize;
        public bool AutoSize
        {
            get { return this.autoSize; }
            set { this.autoSize = value; }
        }

        private bool autoCenter;
        public bool AutoCenter
        {
            get { return this.autoCenter; }
            set { this.autoCenter = value; }
        }

        private System.Drawing.Color backColor;
        public System.Drawing.Color BackColor
        {
            set { this.backColor = value; }
            get { return this.backColor; }
        }

        private string imageFile;
        public string ImageFile
        {
            set { this.imageFile = value; }
            get { return this.imageFile; }
        }

        private bool visible;
        public bool Visible
        {
            set { this.visible = value; }
            get { return this.visible; }
        }

        private ContentAlignment textAlign;
        public ContentAlignment TextAlign
        {
            get { return this.textAlign; }
            set { this.textAlign = value; }
        }

        private int tabIndex;
        public int TabIndex
        {
            set { this.tabIndex = value; }
            get { return this.tabIndex; }
        }


        /// <summary>
        /// Works through the settings in a fixed order inside one try block. A malformed value,
        /// such as a non-numeric position or a bool that is not "true"/"false", throws; the
        /// exception is logged and false is returned. Fields assigned before the failure keep their
        /// new values, and later ones keep what the constructor set. For every attribute, a null
        /// from GetAttr means absent, and the control's current value is used instead.
        /// </summary>
        internal bool ReadFromXml(XmlNode node, Control control)
        {
            float fontSize = default(float);
            string value = default(string);
            FontStyle fontStyle = default(FontStyle);

            try
            {
                string fontName = null;
                bool fontBold = false;
                bool fontItalic = false;
                bool fontUnderline = false;

                this.ElementName = node.Name;

                #region 坐标位置
                // X and Y go through the properties while width and height are written to the
                // fields directly; the setters are plain, so the effect is the same.
                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1088))) == null)
                    this.X = control.Location.X;
                else
                    this.X = int.Parse(value);

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1094))) == null)
                    this.Y = control.Location.Y;
                else
                    this.Y = int.Parse(value);

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1100))) == null)
                    this.width = control.Size.Width;
                else
                    this.width = int.Parse(value);

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1114))) == null)
                    this.height = control.Size.Height;
                else
                    this.height = int.Parse(value);
                #endregion

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150))) != null)
                    fontSize = float.Parse(value);
                else
                    fontSize = control.Font.Size;

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1274))) != null)
                    this.visible = bool.Parse(value);
                else
                    this.visible = control.Visible;

                // InnerText also returns the text of a CDATA section, so content written by
                // BaseInfoToXml reads back unchanged.
                this.content = node == null ? control.Text : node.InnerText;

                // FromHtml accepts either a hex form like "#FF0000" or a colour name, which
                // matches what ToHtml produces on write.
                this.fontColor = (value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1170))) != null
                    ? System.Drawing.ColorTranslator.FromHtml(value)
                    : control.ForeColor;

                this.backColor = (value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1210))) != null
                    ? System.Drawing.ColorTranslator.FromHtml(value)
                    : control.BackColor;

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130))) != null) fontName = value;
                else fontName = control.Font.Name;

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1192))) != null)
                    fontBold = bool.Parse(value);
                else
                    fontBold = control.Font.Bold;

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1198))) != null)
                    fontItalic = bool.Parse(value);
                else
                    fontItalic = control.Font.Italic;

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1204))) != null)
                    fontUnderline = bool.Parse(value);
                else
                    fontUnderline = control.Font.Underline;

                // The flags are combined bitwise; for example, bold and italic give Bold(1) |
                // Italic(2) = 3, and with none set the style stays Regular(0).
                fontStyle = System.Drawing.FontStyle.Regular;
                if (fontBold) fontStyle |= System.Drawing.FontStyle.Bold;
                if (fontUnderline) fontStyle |= System.Drawing.FontStyle.Underline;
                if (fontItalic) fontStyle |= System.Drawing.FontStyle.Italic;

                this.font = new Font(fontName, fontSize, fontStyle);

                // Auto-size is read only for a Label, and alignment only for a Label or Button.
                // For any other control type, both keep their earlier values.
                if (control is System.Windows.Forms.Label)
                {
                    if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1232))) != null)
                        this.autoSize = bool.Parse(value);
                    else
                        this.autoSize = ((Label)control).AutoSize;
                    
                    if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1252))) != null)
                        this.textAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), value);
                    else
                        this.textAlign = ((Label)control).TextAlign;
                }
                else if (control is System.Windows.Forms.Button)
                {
                    if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1252))) != null)
                        this.textAlign = (ContentAlignment)Enum.Parse(typeof(ContentAlignment), value);
                    else
                        this.textAlign = ((Button)control).TextAlign;
                }

                // A missing image attribute gives an empty string rather than null, which
                // BaseInfoToXml treats the same way: it does not write the attribute.
                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1476))) != null)
                    this.imageFile = value;
                else
                    this.imageFile = string.Empty;

                if ((value = GetAttr(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(54584))) != null)
                    TabIndex = int.Parse(value);
                else
                    TabIndex = control.TabIndex;

                return true;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                System.Console.Out.WriteLine(ex.Message);
                return false;
            }
        }


        /// <summary>
        /// Replaces only the font, the text colour and the text; position, size, visibility and the
        /// other settings are left as they are.
        /// </summary>
        internal void ResetDefaults()
        {
            this.font = new Font(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(2616), 16);
            this.fontColor = Color.Black;
            this.content = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(54604);
        }


        /// <summary>
        /// No separator is added, so content "Prize" yields the type's full name followed directly
        /// by "Prize".
        /// </summary>
        public override string ToString()
        {
            return base.ToString() + this.content;
        }


        public XmlNode ToXml(ref XmlDocument doc, XmlNode root)
        {
            return this.BaseInfoToXml(ref doc, root);
        }


        /// <summary>
        /// Writes font, text colour, position, size, visibility, image path and content. Back
        /// colour, auto-size, alignment and tab index are not written here, so when the element is
        /// read again these fall back to the control's values. The new element is appended to root
        /// and also returned. doc is passed by ref but never reassigned.
        /// </summary>
        protected XmlNode BaseInfoToXml(ref XmlDocument doc, XmlNode root)
        {
            int font_size = default(int);
            string fontFamily = default(string);
            bool bFontBold = default(bool);
            bool bFontUnderline = default(bool);
            bool bFontItalic = default(bool);
            XmlNode ele;

            // Convert.ToInt32 rounds to the nearest integer, with halves going to the even one, so
            // a 10.5 size is saved as 10 and 11.5 as 12. Fractional sizes do not survive a round
            // trip.
            font_size = Convert.ToInt32(this.font.Size);
            fontFamily = this.font.FontFamily.GetName(16);
            bFontBold = this.font.Bold;
            bFontUnderline = this.font.Underline;
            bFontItalic = this.font.Italic;

            // Depends on ElementName having been set by ReadFromXml; CreateElement rejects a null
            // or empty name.
            ele = doc.CreateElement(this.ElementName);

            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150), font_size));
            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1192), bFontBold));
            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1198), bFontItalic));
            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1204), bFontUnderline));
            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130), fontFamily));

            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1170), System.Drawing.ColorTranslator.ToHtml(this.fontColor)));

            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1088), this.x));
            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1094), this.y));
            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1100), this.width));
            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1114), this.height));

            ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1274), this.visible));

            if (!string.IsNullOrEmpty(this.imageFile))
            {
                ele.Attributes.Append(AppAttr(doc, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1476), this.imageFile));
            }

            // Null and empty content both produce no child node; reading such an element back
            // gives an empty string from InnerText.
            if (this.content != null)
            {
                if (this.content.Length > 0) ele.AppendChild(doc.CreateCDataSection(this.content));
            }

            root.AppendChild(ele);
            return ele;
        }


        /// <summary>
        /// Creates a new brush on each call; brushes are disposable, and disposal is left to the
        /// caller.
        /// </summary>
        protected Brush GetBrush()
        {
            return new SolidBrush(this.fontColor);
        }


        /// <summary>
        /// Callers in this class treat a null return as an absent attribute and fall back to a
        /// default.
        /// </summary>
        protected string GetAttr(XmlNode node, string key)
        {
            return XmlHelper.GetAttribute(node, key);
        }


        protected XmlAttribute AppAttr(XmlDocument doc, string name, object val)
        {
            return XmlHelper.CreateAttribute(doc, name, val);
        }


        /// <summary>
        /// Uses the same five font attribute keys as ReadFromXml, with fallbacks taken from
        /// defaultFont rather than from a control. There is no try/catch here, so a malformed size
        /// or bool value throws to the caller instead of being logged.
        /// </summary>
        public static Font GetFont(XmlNode node, Font defaultFont)
        {
            string value = default(string);
            float size = (value = XmlHelper.GetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1150)))
                         != null ? float.Parse(value) : defaultFont.Size;

            string fontName = (value = XmlHelper.GetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1130)))
                              != null ? value : defaultFont.Name;

            bool bFontBold = (value = XmlHelper.GetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1192)))
                             != null ? bool.Parse(value) : defaultFont.Bold;

            bool bFontItalic = (value = XmlHelper.GetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1198)))
                               != null ? bool.Parse(value) : defaultFont.Italic;

            bool bFontUnderline = (value = XmlHelper.GetAttribute(node, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(1204)))
                                  != null ? bool.Parse(value) : defaultFont.Underline;

            FontStyle newFontStyle = System.Drawing.FontStyle.Regular;
            if (bFontBold) newFontStyle |= System.Drawing.FontStyle.Bold;
            if (bFontUnderline) newFontStyle |= System.Drawing.FontStyle.Underline;
            if (bFontItalic) newFontStyle |= System.Drawing.FontStyle.Italic;

            return new Font(fontName, size, newFontStyle);
        }
    }
}

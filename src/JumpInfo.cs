/*
 * Holds the settings for how the stage area is laid out and drawn: where it sits on the form, its
 * size, the fonts and colours, the spacing, the picture size and fit, the draw mode and the
 * interval between names. Most properties just store and return a field with a default value. Size
 * is the exception: setting it also recomputes InnerSize from the border width, and Width and
 * Height both go through that same setter. GetRelatvePhotoBottomHeight works out how far the name
 * text reaches below a photo, never less than zero, and Clone gives a shallow copy so a caller can
 * change its own copy of the settings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw
{
    /// <summary>
    /// 显示信息数据类。
    /// 用来描绘舞台人物信息如何显示
    /// </summary>
    public class JumpInfo
    {
        #region 布局信息

        Point location = new Point(200, 160);
        /// <summary>
        /// 舞台上群舞图片区域与窗体的偏移位置
        /// </summary>
        public Point Location
        {
            get { return location; }
            set { location = value; }
        }

        Size size = new Size(580, 500);
        /// <summary>
        /// 舞台上群舞图片区域大小
        /// </summary>
        public Size Size
        {
            get { return size; }
            set 
            {
                size = value;
                // Subtracts borderWidth from both sides of each dimension, so with a width of 1 a
                // 580x500 area gives an inner size of 578x498. This is the only place innerSize is
                // reassigned.
                innerSize = new Size(size.Width - borderWidth * 2, size.Height - borderWidth * 2);
            }
        }
        Size innerSize = new Size(580, 500);
        /// <summary>
        /// 舞台图形区域内部大小
        /// </summary>
        public Size InnerSize
        {
            // There is no setter, so InnerSize changes only when Size, Width or Height is
            // assigned.
            get { return innerSize; }
        }

        /// <summary>
        /// 绘制的宽度
        /// </summary>
        public int Width
        {
            get { return size.Width; }
            // This goes through the Size setter, so InnerSize is recomputed with the new width.
            set { Size = new Size(value, size.Height); }
        }
        /// <summary>
        /// 绘制的高度
        /// </summary>
        public int Height
        {
            get { return size.Height; }
            // Like Width, this goes through the Size setter and recomputes InnerSize.
            set { Size = new Size(size.Width, value); }
        }

        Color backColor = Color.Transparent;
        /// <summary>
        /// 背景色
        /// </summary>
        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        Color foreColor = Color.Yellow;
        /// <summary>
        /// 文本颜色
        /// </summary>
        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }
        Font font = new Font("", 26f);

        /// <summary>
        /// 字体
        /// </summary>
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        bool fontSizeAuto = true;
        /// <summary>
        /// 是否自动调整字体大小
        /// </summary>
        public bool FontSizeAuto
        {
            get { return fontSizeAuto; }
            set { fontSizeAuto = value; }
        }

        float minFontSize = 5;
        /// <summary>
        /// 字体最小尺寸
        /// </summary>
        public float MinFontSize
        {
            get { return minFontSize; }
            set { minFontSize = value; }
        }

        float maxFontSize = 20;
        /// <summary>
        /// 字体最大尺寸
        /// </summary>
        public float MaxFontSize
        {
            get { return maxFontSize; }
            set { maxFontSize = value; }
        }

        StringAlignment textAlign = StringAlignment.Center;
        /// <summary>
        /// 姓名居中模式
        /// </summary>
        public StringAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; }
        }

        BorderStyle borderStyle = BorderStyle.FixedSingle;
        /// <summary>
        /// 边框样式
        /// </summary>
        public BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; }
        }

        /// <summary>
        /// No property exposes this field, so it keeps its value of 1 and is only read by the Size
        /// setter when it computes innerSize.
        /// </summary>
        int borderWidth = 1;
        #endregion

        #region 节奏
        int interval = 60;
        /// <summary>
        /// 绘制每个姓名的时间间隔，单位是毫秒,默认是60毫秒
        /// </summary>
        public int Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        #endregion

        #region 显示样式

        int rowSpace = 1;
        /// <summary>
        /// 人物显示间隔
        /// </summary>
        public int RowSpace
        {
            get { return rowSpace; }
            set { rowSpace = value; }
        }

        int colSpace = 1;
        /// <summary>
        /// 列间距
        /// </summary>
        public int ColSpace
        {
            get { return colSpace; }
            set { colSpace = value; }
        }

        string prizeTextFormat = "";
        /// <summary>
        /// 奖项文本格式
        /// </summary>
        public string PrizeTextFormat
        {
            get { return prizeTextFormat; }
            set { prizeTextFormat = value; }
        }
        /// <summary>
        /// This value may be negative, which pulls the text up toward the photo.
        /// GetRelatvePhotoBottomHeight floors the combined result at zero.
        /// </summary>
        int textMarginTop = 10;
        /// <summary>
        /// 姓名距离图片垂直距离
        /// </summary>
        public int TextMarginTop
        {
            get { return textMarginTop; }
            set { textMarginTop = value; }
        }

        /// <summary>
        /// 获取指定姓名文本的相对图片底部的高度
        /// </summary>
        /// <param name="nameFontHeight">姓名文本的字体高度</param>
        /// <returns></returns>
        public int GetRelatvePhotoBottomHeight(int nameFontHeight)
        {
            // Adds the font height to the gap above the text. For example, the default margin of
            // 10 with a 26-pixel font gives 36.
            int relativeHeight = textMarginTop + nameFontHeight;
            // A negative sum, such as a margin of -40 with a 26-pixel font giving -14, falls
            // through to the final return of 0.
            if (relativeHeight >= 0)
            {
                return relativeHeight;
            }
            return 0;
        }

        Size imageSize = new Size(360, 420);
        /// <summary>
        /// 指定图片大小
        /// </summary>
        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; }
        }
        
        /// <summary>
        /// Layout modes come from Bll.ImageSizeMode. Fitting the whole picture is the default.
        /// </summary>
        Bll.ImageSizeMode imageLayout = Bll.ImageSizeMode.MaxWH;
        /// <summary>
        /// 指定图片伸缩方式
        /// </summary>
        public Bll.ImageSizeMode ImageLayout
        {
            get { return imageLayout; }
            set { imageLayout = value; }
        }

        PrizeShowWay drawWay = PrizeShowWay.ImageText;
        /// <summary>
        /// 绘制方式
        /// </summary>
        public PrizeShowWay DrawWay
        {
            get { return drawWay; }
            set { drawWay = value; }
        }

        #endregion

        bool minWidthEnable = false;
        /// <summary>
        /// 是否开启人名区域最小宽度
        /// </summary>
        public bool MinWidthEnable
        {
            get { return minWidthEnable; }
            set { minWidthEnable = value; }
        }

        int minWidth = 64;
        /// <summary>
        /// 人名区域最小宽度
        /// </summary>
        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; }
        }

        /// <summary>
        /// All defaults come from the field initializers above, so the constructor has nothing left
        /// to set.
        /// </summary>
        public JumpInfo()
        {
            
        }

        public JumpInfo Clone()
        {
            // MemberwiseClone copies each field. Point, Size, Color and the enums are value types,
            // so the copy gets its own values of those. Font is a reference type, so the clone
            // shares the same Font object as the original. The cast cannot fail because the copy
            // has the same runtime type as this object.
            return this.MemberwiseClone() as JumpInfo;
        }
    }
}

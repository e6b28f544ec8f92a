/*
 * Holds the layout and style settings of a scrolling name display and works out its geometry from
 * them. Property setters store values, and three of them clamp input: Interval, IntervalPix and
 * CellBackOpacity. The calculation methods each read fields that an earlier step wrote and store
 * their results back into this object. InitFormRectangle sizes FormRect from ParentRect.
 * CalcTextFont fits the text font. CalcColumnsAndCellSize measures the longest text and derives
 * the column count, and CalcCellSizeAndPadding and CalcRows then spread the cells over the form.
 * All text sizes come from TextRenderer.MeasureText through GetTextSize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw.Model
{
    public class WinPlayerInfo
    {
        /// <summary>
        /// Reference rectangle for InitFormRectangle, which scales and places FormRect from it, and
        /// for ResetOffset, which measures FormRect's position against it.
        /// </summary>
        private Rectangle _parentRect;
        /// <summary>
        /// 父窗体的尺寸
        /// </summary>
        public Rectangle ParentRect
        {
            get { return _parentRect; }
            set { _parentRect = value; }
        }

        private Rectangle _formRect;
        /// <summary>
        /// 窗体尺寸
        /// </summary>
        public Rectangle FormRect
        {
            get { return _formRect; }
            set { _formRect = value; }
        }

        /// <summary>
        /// Whole-number percentages applied with integer division in InitFormRectangle, so 80 on a
        /// 1920-pixel parent yields a 1536-pixel form.
        /// </summary>
        private int _widthPercent;
        /// <summary>
        /// 顶级尺寸相对于_parentRect的比例
        /// </summary>
        public int WidthPercent
        {
            get { return _widthPercent; }
            set { _widthPercent = value; }
        }

        private int _heightPercent;
        /// <summary>
        /// 顶层尺寸相对于_parentrRect的比例
        /// </summary>
        public int HeightPercent
        {
            get { return _heightPercent; }
            set { _heightPercent = value; }
        }

        /// <summary>
        /// Offset of the form's top-left corner from the parent's top-left corner, applied and
        /// possibly rescaled in InitFormRectangle and rewritten by ResetOffset.
        /// </summary>
        private Point _locationOffset;
        /// <summary>
        /// 顶层尺寸的偏移量
        /// </summary>
        public Point LocationOffset
        {
            get { return _locationOffset; }
            set { _locationOffset = value; }
        }


        private int _interval;
        /// <summary>
        /// 滚动速度 (最小为10)
        /// </summary>
        public int Interval
        {
            get { return _interval; }
            // Any value under 10 is stored as 10, so assigning 5 stores 10. The constructor writes
            // the field directly, so its default of 50 does not pass through this check.
            set { _interval = (value >= 10) ? value : 10; }
        }

        /// <summary>
        /// A plain field with no range check, unlike Interval; the constructor sets it to 20.
        /// </summary>
        public int IntervalBase;

        private int _intervalPix;
        /// <summary>
        /// 滚动像素,值越大滚动越快 (1->正无穷大)
        /// </summary>
        public int IntervalPix
        {
            get { return _intervalPix; }
            // Any value under 1 is stored as 1, so the step can never be zero or negative.
            set { _intervalPix = (1 <= value) ? value : 1; }
        }

        /// <summary>
        /// 自动播放设置 
        /// </summary>
        private bool _autoPlay;

        /// <summary>
        /// 自动播放设置
        /// </summary>
        public bool AutoPlay
        {
            get { return _autoPlay; }
            set { _autoPlay = value; }
        }

        private bool _prizeOrderAsc;
        /// <summary>
        /// 中奖种类的排序(升序)[优先级最高]
        /// </summary>
        public bool PrizeOrderAsc
        {
            get { return _prizeOrderAsc; }
            set { _prizeOrderAsc = value; }
        }

        private PlayerShowWay _prizeShowWay;
        /// <summary>
        /// 中奖者的显示方式
        /// </summary>
        public PlayerShowWay PrizeShowWay
        {
            get { return _prizeShowWay; }
            set { _prizeShowWay = value; }
        }

        private string _title;
        /// <summary>
        /// 顶层窗口的标题
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private int _titleType;
        /// <summary>
        /// 是否显示标题
        /// </summary>
        public int TitleType
        {
            get { return _titleType; }
            set { _titleType = value; }
        }

        private Font _titleFont;
        /// <summary>
        /// 标题字体
        /// </summary>
        public Font TitleFont
        {
            get { return _titleFont; }
            set { _titleFont = value; }
        }

        /// <summary>
        /// Kept apart from TitleFont so the size set by the user survives while the working font
        /// changes.
        /// </summary>
        private Font _titleFontOriginal; /* 辅助字段 */
        /// <summary>
        /// 标题字体
        /// </summary>
        public Font TitleFontOriginal
        {
            get { return _titleFontOriginal; }
            set { _titleFontOriginal = value; }
        }

        private Color _titleColor;
        /// <summary>
        /// 标题展示相关系
        /// </summary>
        public Color TitleColor
        {
            get { return _titleColor; }
            set { _titleColor = value; }
        }

        private Color _titleBackColor;
        /// <summary>
        /// 背景色
        /// </summary>
        public Color TitleBackColor
        {
            get { return _titleBackColor; }
            set { _titleBackColor = value; }
        }

        private SolidBrush _titleBrush;
        /// <summary>
        ///  标题笔刷
        /// </summary>
        public SolidBrush TitleBrush
        {
            get { return _titleBrush; }
            set { _titleBrush = value; }
        }

        private Brush _titleBackBrush;
        /// <summary>
        /// 标题背景色
        /// </summary>
        public Brush TitleBackBrush
        {
            get { return _titleBackBrush; }
            set { _titleBackBrush = value; }
        }

        private Rectangle _titleRect;
        /// <summary>
        /// 标题矩形
        /// </summary>
        public Rectangle TitleRect
        {
            get { return _titleRect; }
            set { _titleRect = value; }
        }

        private Point _titlePoint;
        /// <summary>
        /// 标题位置
        /// </summary>
        public Point TitlePoint
        {
            get { return _titlePoint; }
            set { _titlePoint = value; }
        }

        private Font _textFont;
        /// <summary>
        /// 姓名盒子文本字体
        /// </summary>
        public Font TextFont
        {
            get { return _textFont; }
            set { _textFont = value; }
        }

        /// <summary>
        /// CalcTextFont replaces _textFont with a fitted size, so this field is the only place the
        /// font as first set survives.
        /// </summary>
        private Font _textFontOriginal; /* 辅助字段 */
        /// <summary>
        /// 姓名盒子文本字体
        /// </summary>
        public Font TextFontOriginal
        {
            get { return _textFontOriginal; }
            set { _textFontOriginal = value; }
        }

        private Color _textColor;
        /// <summary>
        /// 姓名盒子文本颜色
        /// </summary>
        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }

        private SolidBrush _textBrush;
        /// <summary>
        /// 姓名盒子文本笔刷
        /// </summary>
        public SolidBrush TextBrush
        {
            get { return _textBrush; }
            set { _textBrush = value; }
        }

        private Color _cellBackColor;
        /// <summary>
        /// 姓名盒子背景色
        /// </summary>
        public Color CellBackColor
        {
            get { return _cellBackColor; }
            set { _cellBackColor = value; }
        }

        private int _cellBackOpacity;
        /// <summary>
        /// 姓名盒子背景色不透明度
        /// </summary>
        public int CellBackOpacity
        {
            get { return _cellBackOpacity; }
            // Clamped into 0..255, the range of a colour alpha channel, so -5 becomes 0 and 300
            // becomes 255.
            set { _cellBackOpacity = (value < 0) ? 0 : ((value > 255) ? 255 : value); }
        }

        private SolidBrush _cellBackBrush;
        /// <summary>
        /// 姓名盒子背景笔刷
        /// </summary>
        public SolidBrush CellBackBrush
        {
            get { return _cellBackBrush; }
            set { _cellBackBrush = value; }
        }

        private int _columns;
        /// <summary>
        /// 姓名盒子列数
        /// </summary>
        public int Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        /// <summary>
        /// CalcTextFont requires this to be at least 1 and divides the form width by it.
        /// CalcColumnsAndCellSize treats a positive value only as an upper cap on the computed
        /// column count.
        /// </summary>
        private int _columnsOriginal;
        /// <summary>
        /// 指定的列数,不一定按照指定列数显示
        /// </summary>
        public int ColumnsOriginal
        {
            get { return _columnsOriginal; }
            set { _columnsOriginal = value; }
        }

        private Size _cellSize;
        /// <summary>
        /// 姓名盒子的尺寸
        /// </summary>
        public Size CellSize
        {
            get { return _cellSize; }
            set { _cellSize = value; }
        }

        private Size _cellTextSize;
        /// <summary>
        /// 单元格中字符串的尺寸
        /// </summary>
        public Size CellTextSize
        {
            get { return _cellTextSize; }
            set { _cellTextSize = value; }
        }

        private int _cellCount;
        /// <summary>
        /// 姓名盒子的初始数量
        /// </summary>
        public int CellCount
        {
            get { return _cellCount; }
            set { _cellCount = value; }
        }

        private int _rows;
        /// <summary>
        /// 姓名盒子展示的行数
        /// </summary>
        public int Rows
        {
            get { return _rows; }
            set { _rows = value; }
        }

        private int _rowPadding;
        /// <summary>
        /// 单元格的纵向填充
        /// </summary>
        public int RowPadding
        {
            get { return _rowPadding; }
            set { _rowPadding = value; }
        }

        private int _colPadding;
        /// <summary>
        /// 横向填充像素
        /// </summary>
        public int ColPadding
        {
            get { return _colPadding; }
            set { _colPadding = value; }
        }

        /// <summary>
        /// Stays fixed while ColPadding is overwritten by CalcCellSizeAndPadding. Column counting
        /// and font fitting use this value so their results do not drift with the widened padding.
        /// </summary>
        private int _colPaddingOriginal; /* 辅助字段，用于实现文字拦侧边 */
        /// <summary>
        /// 每一个单位左侧的填充
        /// </summary>
        public int ColPaddingOriginal
        {
            get { return _colPaddingOriginal; }
            set { _colPaddingOriginal = value; }
        }

        private int _borderWidth;
        /// <summary>
        /// 边框的宽度
        /// </summary>
        public int BorderWidth
        {
            get { return _borderWidth; }
            set { _borderWidth = value; }
        }

        private Color _borderColor;
        /// <summary>
        /// 边框的颜色
        /// </summary>
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        /// <summary>
        /// The text that sets every cell's size when measured. CalcTextFont throws if it is null or
        /// empty.
        /// </summary>
        private string _maxLengthCellText;
        /// <summary>
        /// 长度最大的文本
        /// </summary>
        public string MaxLengthCellText
        {
            get { return _maxLengthCellText; }
            set { _maxLengthCellText = value; }
        }

        /// <summary>
        /// The four brushes at the end are built from the colours as they stand here. The colour
        /// setters do not rebuild them, so a colour changed later reaches drawing only if its brush
        /// is replaced too.
        /// </summary>
        public WinPlayerInfo()
        {
            // Besides being the default size, the current FormRect is the reference that
            // InitFormRectangle compares the new size against.
            this._formRect = new Rectangle(0, 0, 800, 600);
            this._widthPercent = 80;
            this._heightPercent = 70;
            this._locationOffset = new Point(0, 50);
            this._interval = 50;
            this._intervalPix = 2;
            this._autoPlay = true;
            this._titleType = 1;
            // The working font and the original start as separate Font objects, so replacing
            // TextFont or TitleFont leaves the originals as they were.
            this._titleFont = new Font("宋体", 36f);
            this._titleFontOriginal = new Font("宋体", 36f);
            this._titleColor = Color.Yellow;
            this._titleBackColor = ColorTranslator.FromHtml("#FFFFFF");
            this._textFont = new Font("宋体", 32f);
            this._textFontOriginal = new Font("宋体", 32f);
            this._textColor = Color.WhiteSmoke;
            this._cellBackOpacity = 255;
            this._cellBackColor = ColorTranslator.FromHtml("#FFFFFF");
            this._rowPadding = 10;
            this._borderWidth = 1;
            this._borderColor = Color.White;
            this.IntervalBase = 20;
            this._titleBrush = new SolidBrush(this._titleColor);
            this._titleBackBrush = new SolidBrush(this._titleBackColor);
            this._textBrush = new SolidBrush(this._textColor);
            this._cellBackBrush = new SolidBrush(this._cellBackColor);
        }

        /// <summary>
        /// 根据父窗体尺寸和比例重新计算窗体尺寸
        /// </summary>
        public void InitFormRectangle()
        {
            // For example, a 1920x1080 parent at 80% and 70% gives 1536x756.
            int width = this._parentRect.Width * this._widthPercent / 100;
            int height = this._parentRect.Height * this._heightPercent / 100;
            // First guess: parent origin plus the unscaled offset.
            Point location = new Point(this._parentRect.X + this.LocationOffset.X, this._parentRect.Y + this.LocationOffset.Y);
            // When the new size is more than 10 pixels smaller than the current form in either
            // direction, the offset is scaled by new/old. With form 800x600, parent 500x400 and
            // offset (0,50), the size is 400x280 and the y offset becomes 50*280/600 = 23 under
            // integer division.
            if (width + 10 < this._formRect.Width || height + 10 < this._formRect.Height)
            {
                location = new Point(this._parentRect.X + this.LocationOffset.X * width / this._formRect.Width, this._parentRect.Y + this.LocationOffset.Y * height / this._formRect.Height);
            }
            this._formRect = new Rectangle(location, new Size(width, height));
        }

        /// <summary>
        /// 重置姓名盒子相对于窗体position的偏移量
        /// </summary>
        public void ResetOffset()
        {
            // The inverse of InitFormRectangle's placement. It records where FormRect sits now
            // relative to the parent, so the next InitFormRectangle returns it to that relative
            // spot.
            this._locationOffset = new Point(this._formRect.X - this._parentRect.X,
                                             this._formRect.Y - this._parentRect.Y);
        }

        /*----------------------以下为布局计算----------------------*/

        /// <summary>
        /// 计算标题边框(这是一次性计算,与滚动无关)
        /// </summary>
        public void CalcTitleRectangle(bool showTitle)
        {
            // A fixed sample string is measured because only its height is used; the title's own
            // width plays no part in the rectangle.
            Size titleSize = GetTextSize("标题", _titleFont);
            // Inset by the border on the left, top and right. With a form width of 800 and border
            // 1, that gives x=1 and width 798, with the row padding above and below the text.
            this._titleRect = new Rectangle(this._borderWidth, this._borderWidth,
                this._formRect.Width - this._borderWidth * 2, titleSize.Height + this._rowPadding * 2);
        }

        /// <summary>
        /// 计算标题位置 (这是一次性计算,与滚动无关)
        /// </summary>
        public Point CalcTitlePoint(string title, int offsetY)
        {
            Size titleSize = GetTextSize(title, _titleFont);
            // Centres the text across the form width, so a 300-pixel title on an 800-pixel form
            // starts at x=250. The y value places the text just inside the border and row padding,
            // below offsetY.
            this._titlePoint = new Point((this._formRect.Width - titleSize.Width) / 2, offsetY + this._borderWidth + this._rowPadding);
            return this._titlePoint;
        }

        /// <summary>
        /// 计算列数和单元格尺寸,只进行计算,不返回
        /// </summary>
        public void CalcColumnsAndCellSize()
        {
            // Every cell is sized for the widest text, so shorter names fit inside it.
            this._cellTextSize = GetTextSize(_maxLengthCellText, this._textFont);
            this._cellSize = new Size(this._cellTextSize.Width + this._colPadding * 2,
                this._cellTextSize.Height + this._rowPadding * 2);
            // Each column needs the text, padding on both sides and one border, plus one leading
            // border for the whole row. Width 800, border 1, text 180 and padding 10 give 799/201
            // = 3 columns.
            this._columns = (this._formRect.Width - this._borderWidth) / (this._cellTextSize.Width + this._colPaddingOriginal * 2 + this._borderWidth);
            // 指定了列数且计算出的列数更多时,按照指定列数显示
            if (this._columnsOriginal > 0 && this._columns > this._columnsOriginal)
            {
                this._columns = this._columnsOriginal;
            }
            else
            {
                // Zero happens when the text is wider than the form. Forcing it to 1 keeps later
                // divisions by _columns from failing.
                this._columns = this._columns == 0 ? 1 : this._columns;
            }
        }

        /// <summary>
        /// 计算文本字体的大小 
        /// </summary>
        public void CalcTextFont()
        {
            if (this._formRect.Width == 0) throw new Exception("Invalid width of cell");
            if (this._formRect.Height == 0) throw new Exception("Invalid width of cell");
            if (string.IsNullOrEmpty(this._maxLengthCellText)) throw new Exception("Invalid max length text of cell");
            if (this._columnsOriginal < 1) throw new Exception("Invaild value of ColumnOriginal");
            // Removes the borders between columns before splitting the width. With width 800, 4
            // columns and border 1, each cell is (800-3)/4 = 199 pixels wide.
            int cellWidth = (int)(this._formRect.Width - (this._columnsOriginal - 1) * _borderWidth) / this._columnsOriginal;
            // The box the longest text must fit is the cell width minus left and right padding,
            // and the whole form height minus top and bottom row padding.
            Size containnerOfMaxLenText = new Size(cellWidth - 2 * this._colPaddingOriginal, this._formRect.Height - 2 * this._rowPadding);
            // The size is chosen within the bounds 5 and 500 for the box above.
            float actualFontSize = LuckyDraw.Bll.LayoutCalc.CalcFontSize(this._maxLengthCellText, this._textFont, 5, 500, containnerOfMaxLenText);
            // A new Font replaces _textFont with the same family and style. TextFontOriginal is
            // not touched.
            this._textFont = new Font(this._textFont.FontFamily, actualFontSize, this._textFont.Style);
        }

        /// <summary>
        /// 计算列数和单元格的尺寸及填充大小
        /// </summary>
        public void CalcCellSizeAndPadding()
        {
            // 计算列宽和padding
            this._cellSize = new Size((this._formRect.Width - (this._columns + 1) * this._borderWidth) / this._columns,
                this._cellTextSize.Height + this._rowPadding * 2);
            // Relies on _cellTextSize from CalcColumnsAndCellSize. With width 800, 3 columns and
            // border 1, cells are (800-4)/3 = 265 wide, and 180-pixel text gives a padding of
            // (265-180)/2 = 42.
            this._colPadding = (this._cellSize.Width - this._cellTextSize.Width) / 2;
        }

        /// <summary>
        /// 计算姓名盒子内部文字左侧填充
        /// </summary>
        /// <param name="text">文字</param>
        /// <param name="cellWidth">姓名盒子的宽度</param>
        /// <returns></returns>
        public int CalcCellPaddingLeft(string text, int cellWidth)
        {
            // Centres one specific text within a cell. Text wider than the cell gives a negative
            // result.
            Size textSize = this.GetTextSize(text, this._textFont);
            return (cellWidth - textSize.Width) / 2;
        }

        /// <summary>
        /// 计算姓名盒子的宽度和高度
        /// </summary>
        /// <param name="column">列数</param>
        /// <returns></returns>
        public Size CalcCellSize(int column)
        {
            // Same formula as CalcCellSizeAndPadding, but for any column count and without storing
            // the result. The column count is the divisor, so it must be at least 1.
            return new Size((this._formRect.Width - (column + 1) * this._borderWidth) / column,
                this._cellTextSize.Height + this._rowPadding * 2);
        }

        /// <summary>
        /// 计算姓名盒子的显示点阵坐标
        /// </summary>
        /// <param name="cellCount">姓名盒子的数量</param>
        /// <param name="beatRect">姓名盒子的矩形</param>
        /// <returns></returns>
        public List<PointF> CalcCellPoints(int cellCount, Rectangle beatRect)
        {
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < this._rows; i++)
            {
                for (int j = 0; j < this._columns; j++)
                {
                    // One-based position in row-major order, compared with cellCount so no more
                    // than cellCount points are produced.
                    int index = i * this._columns + j + 1;
                    // The break leaves only the inner loop, but every later row also breaks at
                    // once. With 2 rows, 3 columns and cellCount 4, the points are (0,0), (0,1),
                    // (0,2) and (1,0).
                    if (index > cellCount) break;
                    // Each step moves by one cell plus the padding. With beatRect at x=10, width
                    // 265, colPadding 42 and j=2, x = 10 + 2*265 + 2*42 = 624.
                    points.Add(new PointF(beatRect.X + beatRect.Width * j + this._colPadding * j,
                        beatRect.Y + beatRect.Height * i + this._rowPadding * i));
                }
            }
            return points;
        }

        /// <summary>
        /// 计算模版行数
        /// </summary>
        public void CalcRows()
        {
            // The extra pixel per row stands for a border line, so a 600-high form with 60-high
            // cells fits 600/61 = 9 rows. _cellSize must already be computed.
            this._rows = this._formRect.Height / (this._cellSize.Height + 1);
            // A cell taller than the form still gets one row, matching the one-column floor used
            // for columns.
            this._rows = this._rows == 0 ? 1 : this._rows;
        }

        /*----------------------以下优化体验---------------*/

        /// <summary>
        /// 针对winXp下的特殊处理 - 边框颜色( winXP的着色器不支持White )
        /// </summary>
        public void BackColorRestForWindowsXP()
        {
            // 仅在边框颜色为白色且为WindowsXP系统时生效
            if (this._borderColor == Color.White && Common.IsWindowsXP()) this._borderColor = Color.Salmon;
        }

        /// <summary>
        /// 测量文本尺寸
        /// </summary>
        private Size GetTextSize(string text, Font font)
        {
            // Every layout size in this class comes from this one call, so changing how text is
            // measured moves every cell, column count and title position together.
            return TextRenderer.MeasureText(text, font);
        }
    }
}

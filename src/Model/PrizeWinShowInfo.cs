/*
 * Holds the layout and style settings for a prize display window placed inside a parent rectangle,
 * and derives its geometry from them. InitFormRectangle sizes and places formRect from parentRect,
 * the two percentages and locationOffset; CalcTextFont fits textFont to one of columnsOriginal
 * columns; CalcColumnsAndCellSize measures maxLengthCellText to get cellTextSize and a column
 * count; CalcCellSizeAndPadding, CalcRows and CalcCellPoints then build the grid. These methods
 * share state through fields rather than parameters, so the order matters: CalcCellSizeAndPadding
 * reads cellTextSize and columns, CalcRows reads cellSize, and CalcCellPoints reads rows, columns
 * and both paddings.
 */
using LuckyDraw.Bll;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.Model
{
    public class PrizeWinShowInfo
    {
        /// <summary>
        /// Area the form is placed in; InitFormRectangle scales from its size and adds its
        /// position, and ResetOffset measures back from it.
        /// </summary>
        private Rectangle parentRect;

        /// <summary>
        /// Form bounds relative to the screen, while the title and cell rectangles are relative to
        /// this form; its width and height drive every layout calculation here.
        /// </summary>
        private Rectangle formRect;

        /// <summary>
        /// Share of the parent's width in percent, applied with integer division in
        /// InitFormRectangle.
        /// </summary>
        private int widthPercent;

        private int heightPercent;

        /// <summary>
        /// Distance of the form's top-left corner from the parent's; InitFormRectangle may scale it
        /// and ResetOffset recomputes it.
        /// </summary>
        private Point locationOffset;

        private int interval;

        private int intervalPix;

        private bool autoPlay;

        private bool prizeOrderAsc;

        private PlayerShowWay prizeShowWay;

        private string title;

        private int titleType;

        private Font titleFont;

        /// <summary>
        /// Kept beside titleFont; no method here changes either title font.
        /// </summary>
        private Font titleFontOriginal;

        private Color titleColor;

        private SolidBrush titleBrush;

        private Color titleBackColor;

        private Brush titleBackBrush;

        private Rectangle titleRect;

        private Point titlePoint;

        private Font textFont;

        /// <summary>
        /// CalcTextFont replaces textFont with a resized copy, so this field still holds the font
        /// as first configured.
        /// </summary>
        private Font textFontOriginal;

        private Color textColor;

        private SolidBrush textBrush;

        private int cellBackOpacity;

        private Color cellBackColor;

        private SolidBrush cellBackBrush;

        private Size cellSize;

        private Size cellTextSize;

        /// <summary>
        /// When positive, caps the column count in CalcColumnsAndCellSize; CalcTextFont divides the
        /// width by it and rejects values below 1.
        /// </summary>
        private int columnsOriginal;

        private int columns;

        private int cellCount;

        private int rows;

        private int rowPadding;

        private int colPadding;

        /// <summary>
        /// Used for the column estimate and font fitting, while colPadding is recomputed by
        /// CalcCellSizeAndPadding to centre the text in each cell.
        /// </summary>
        private int colPaddingOriginal;

        private int borderWidth;

        private Color borderColor;

        /// <summary>
        /// Sample text that is measured to size every cell, so it should be the longest text shown;
        /// CalcTextFont throws if it is null or empty.
        /// </summary>
        private string maxLengthCellText;

        /// <summary>
        /// Public field with no range check, unlike Interval and IntervalPix.
        /// </summary>
        public int IntervalBase;

        public Rectangle ParentRect
        {
            get
            {
                return this.parentRect;
            }
            set
            {
                this.parentRect = value;
            }
        }

        public Rectangle FormRect
        {
            get
            {
                return this.formRect;
            }
            set
            {
                this.formRect = value;
            }
        }

        public int WidthPercent
        {
            get
            {
                return this.widthPercent;
            }
            set
            {
                this.widthPercent = value;
            }
        }

        public int HeightPercent
        {
            get
            {
                return this.heightPercent;
            }
            set
            {
                this.heightPercent = value;
            }
        }

        public Point LocationOffset
        {
            get
            {
                return this.locationOffset;
            }
            set
            {
                this.locationOffset = value;
            }
        }

        public int Interval
        {
            get
            {
                return this.interval;
            }
            set
            {
                // Values below 10 are raised to 10, e.g. 5 becomes 10; the constructor writes the
                // field directly and bypasses this.
                this.interval = value;
                if (this.interval < 10)
                {
                    this.interval = 10;
                }
            }
        }

        public int IntervalPix
        {
            get
            {
                return this.intervalPix;
            }
            set
            {
                // Values below 1 become 1, so a setting of 0 still gives a step of 1.
                this.intervalPix = value;
                if (this.intervalPix < 1)
                {
                    this.intervalPix = 1;
                }
            }
        }

        public bool AutoPlay
        {
            get
            {
                return this.autoPlay;
            }
            set
            {
                this.autoPlay = value;
            }
        }

        public bool PrizeOrderAsc
        {
            get
            {
                return this.prizeOrderAsc;
            }
            set
            {
                this.prizeOrderAsc = value;
            }
        }

        public PlayerShowWay PrizeShowWay
        {
            get
            {
                return this.prizeShowWay;
            }
            set
            {
                this.prizeShowWay = value;
            }
        }

        public string Title
        {
            get
            {
                return this.title;
            }
            set
            {
                this.title = value;
            }
        }

        public int TitleType
        {
            get
            {
                return this.titleType;
            }
            set
            {
                this.titleType = value;
            }
        }

        public Font TitleFont
        {
            get
            {
                return this.titleFont;
            }
            set
            {
                this.titleFont = value;
            }
        }

        public Font TitleFontOriginal
        {
            get
            {
                return this.titleFontOriginal;
            }
            set
            {
                this.titleFontOriginal = value;
            }
        }

        public Color TitleColor
        {
            get
            {
                return this.titleColor;
            }
            set
            {
                this.titleColor = value;
            }
        }

        public Color TitleBackColor
        {
            get
            {
                return this.titleBackColor;
            }
            set
            {
                this.titleBackColor = value;
            }
        }

        public SolidBrush TitleBrush
        {
            get
            {
                return this.titleBrush;
            }
            set
            {
                this.titleBrush = value;
            }
        }

        public Brush TitleBackBrush
        {
            get
            {
                return this.titleBackBrush;
            }
            set
            {
                this.titleBackBrush = value;
            }
        }

        public Rectangle TitleRect
        {
            get
            {
                return this.titleRect;
            }
            set
            {
                this.titleRect = value;
            }
        }

        public Point TitlePoint
        {
            get
            {
                return this.titlePoint;
            }
            set
            {
                this.titlePoint = value;
            }
        }

        public Font TextFont
        {
            get
            {
                return this.textFont;
            }
            set
            {
                this.textFont = value;
            }
        }

        public Font TextFontOriginal
        {
            get
            {
                return this.textFontOriginal;
            }
            set
            {
                this.textFontOriginal = value;
            }
        }

        public Color TextColor
        {
            get
            {
                return this.textColor;
            }
            set
            {
                this.textColor = value;
            }
        }

        public SolidBrush TextBrush
        {
            get
            {
                return this.textBrush;
            }
            set
            {
                this.textBrush = value;
            }
        }

        public Color CellBackColor
        {
            get
            {
                return this.cellBackColor;
            }
            set
            {
                this.cellBackColor = value;
            }
        }

        public int CellBackOpacity
        {
            get
            {
                return this.cellBackOpacity;
            }
            set
            {
                // Clamped into the 0 to 255 alpha range, e.g. 300 becomes 255 and -5 becomes 0;
                // cellBackBrush is not rebuilt by this setter.
                this.cellBackOpacity = value;
                if (this.cellBackOpacity < 0)
                {
                    this.cellBackOpacity = 0;
                }
                else if (this.cellBackOpacity > 255)
                {
                    this.cellBackOpacity = 255;
                }
            }
        }

        public SolidBrush CellBackBrush
        {
            get
            {
                return this.cellBackBrush;
            }
            set
            {
                this.cellBackBrush = value;
            }
        }

        public int Columns
        {
            get
            {
                return this.columns;
            }
            set
            {
                this.columns = value;
            }
        }

        public int ColumnsOriginal
        {
            get
            {
                return this.columnsOriginal;
            }
            set
            {
                this.columnsOriginal = value;
            }
        }

        public Size CellSize
        {
            get
            {
                return this.cellSize;
            }
            set
            {
                this.cellSize = value;
            }
        }

        public Size CellTextSize
        {
            get
            {
                return this.cellTextSize;
            }
            set
            {
                this.cellTextSize = value;
            }
        }

        public int CellCount
        {
            get
            {
                return this.cellCount;
            }
            set
            {
                this.cellCount = value;
            }
        }

        public int Rows
        {
            get
            {
                return this.rows;
            }
            set
            {
                this.rows = value;
            }
        }

        public int RowPadding
        {
            get
            {
                return this.rowPadding;
            }
            set
            {
                this.rowPadding = value;
            }
        }

        public int ColPadding
        {
            get
            {
                return this.colPadding;
            }
            set
            {
                this.colPadding = value;
            }
        }

        public int ColPaddingOriginal
        {
            get
            {
                return this.colPaddingOriginal;
            }
            set
            {
                this.colPaddingOriginal = value;
            }
        }

        public int BorderWidth
        {
            get
            {
                return this.borderWidth;
            }
            set
            {
                this.borderWidth = value;
            }
        }

        public Color BorderColor
        {
            get
            {
                return this.borderColor;
            }
            set
            {
                this.borderColor = value;
            }
        }

        public string MaxLengthCellText
        {
            get
            {
                return this.maxLengthCellText;
            }
            set
            {
                this.maxLengthCellText = value;
            }
        }

        /// <summary>
        /// Sets defaults for an 800x600 form, then builds the four brushes from the colours chosen
        /// here. The colour setters only store the colour, so a later colour change needs a
        /// matching brush assigned through its own property.
        /// </summary>
        public PrizeWinShowInfo()
        {
            this.formRect = new Rectangle(0, 0, 800, 600);
            this.widthPercent = 80;
            this.heightPercent = 70;
            this.locationOffset = new Point(0, 50);
            this.interval = 50;
            this.intervalPix = 2;
            this.autoPlay = true;
            this.titleType = 1;
            this.titleFont = new Font("宋体", 36f);
            this.titleFontOriginal = new Font("宋体", 36f);
            this.titleColor = Color.Yellow;
            this.titleBackColor = ColorTranslator.FromHtml("#FFFFFF");
            this.textFont = new Font("宋体", 32f);
            this.textFontOriginal = new Font("宋体", 32f);
            this.textColor = Color.WhiteSmoke;
            this.cellBackOpacity = 255;
            this.cellBackColor = ColorTranslator.FromHtml("#FFFFFF");
            this.rowPadding = 10;
            this.borderWidth = 1;
            this.borderColor = Color.White;
            this.IntervalBase = 20;
            this.titleBrush = new SolidBrush(this.titleColor);
            this.titleBackBrush = new SolidBrush(this.titleBackColor);
            this.textBrush = new SolidBrush(this.textColor);
            this.cellBackBrush = new SolidBrush(this.cellBackColor);
        }

        /// <summary>
        /// Scales the parent size by the percentages, e.g. a 1920x1080 parent at 80 and 70 gives
        /// 1536x756. If either new side is more than 10 pixels smaller than the current form, the
        /// offset shrinks in the same ratio: with formRect 800x600 and a new 640x420, offset (0,50)
        /// becomes (0, 50*420/600) = (0,35). Otherwise the offset is added unscaled.
        /// </summary>
        public void InitFormRectangle()
        {
            int width = this.parentRect.Width * this.widthPercent / 100;
            int height = this.parentRect.Height * this.heightPercent / 100;
            Point location = new Point(this.parentRect.X + this.locationOffset.X, this.parentRect.Y + this.locationOffset.Y);
            if (width + 10 < this.formRect.Width || height + 10 < this.formRect.Height)
            {
                location = new Point(this.parentRect.X + this.locationOffset.X * width / this.formRect.Width, this.parentRect.Y + this.locationOffset.Y * height / this.formRect.Height);
            }
            this.formRect = new Rectangle(location, new Size(width, height));
        }

        /// <summary>
        /// Stores the form's current position relative to the parent as the offset, e.g. form at
        /// (110,80) in a parent at (100,0) gives (10,80).
        /// </summary>
        public void ResetOffset()
        {
            this.locationOffset = new Point(this.formRect.X - this.parentRect.X, this.formRect.Y - this.parentRect.Y);
        }

        /// <summary>
        /// Builds a title band inside the border across the full inner width, as tall as the
        /// measured Title plus rowPadding above and below; e.g. width 800, border 1, text height
        /// 48, padding 10 gives (1,1,798,68).
        /// </summary>
        public void CalcTitleRectangle(bool showTitle)
        {
            Size size = TextRenderer.MeasureText(this.Title, this.titleFont);
            this.titleRect = new Rectangle(this.borderWidth, this.borderWidth, this.formRect.Width - this.borderWidth * 2, size.Height + this.rowPadding * 2);
        }

        /// <summary>
        /// Centres the given text horizontally in the form and places it one border and one
        /// rowPadding below offsetY; e.g. form width 800 and text width 300 give x = 250. The point
        /// is both stored and returned.
        /// </summary>
        public Point CalcTitlePoint(string title, int offsetY)
        {
            Size size = TextRenderer.MeasureText(title, this.titleFont);
            this.titlePoint = new Point((this.formRect.Width - size.Width) / 2, offsetY + this.borderWidth + this.rowPadding);
            return this.titlePoint;
        }

        /// <summary>
        /// The cell size uses the current colPadding, but the column count is estimated with
        /// colPaddingOriginal plus one border per column. Example: width 800, border 1, text 150
        /// wide, colPaddingOriginal 10 gives 799 / 171 = 4 columns. A positive columnsOriginal
        /// smaller than that replaces it and returns early; otherwise a result of 0 is raised to 1.
        /// </summary>
        public void CalcColumnsAndCellSize()
        {
            this.cellTextSize = TextRenderer.MeasureText(this.maxLengthCellText, this.textFont);
            this.cellSize = new Size(this.cellTextSize.Width + this.colPadding * 2, this.cellTextSize.Height + this.rowPadding * 2);
            this.columns = (this.formRect.Width - this.borderWidth) / (this.cellTextSize.Width + this.colPaddingOriginal * 2 + this.borderWidth);
            if (this.columnsOriginal > 0 && this.columns > this.columnsOriginal)
            {
                this.columns = this.columnsOriginal;
                return;
            }
            this.columns = ((this.columns == 0) ? 1 : this.columns);
        }

        public void CalcTextFont()
        {
            // Only exact zero sizes and a columnsOriginal below 1 are rejected before the division
            // below.
            if (this.formRect.Width == 0 || this.formRect.Height == 0)
            {
                throw new Exception("设置奖品区域大小时出现错误！（用户窗口 <= 0）");
            }
            if (string.IsNullOrEmpty(this.maxLengthCellText))
            {
                throw new Exception("设置字体大小时出现错误！");
            }
            if (this.ColumnsOriginal < 1)
            {
                throw new Exception("设置图列张数时出现错误！（传入的Columns <= 0 ）");
            }
            // Splits the width into columnsOriginal equal parts after the borders between them,
            // e.g. (800 - 3*1) / 4 = 199, then removes the column padding on both sides and the
            // row padding from the full form height to get the box the text must fit.
            int columnWidth = (this.formRect.Width - (this.columnsOriginal - 1) * this.borderWidth) / this.columnsOriginal;
            Size size = new Size(columnWidth - 2 * this.colPaddingOriginal, this.formRect.Height - 2 * this.rowPadding);
            float fontSize = LayoutCalc.CalcFontSize(this.maxLengthCellText, this.textFont, 5f, 500f, size);
            // Only the size comes from LayoutCalc.CalcFontSize; family and style are kept from the
            // current textFont.
            this.textFont = new Font(this.textFont.FontFamily, fontSize, this.textFont.Style);
        }

        /// <summary>
        /// Divides the width left after columns+1 border lines, e.g. (800 - 5*1) / 4 = 198;
        /// colPadding then centres the measured sample text, e.g. (198 - 150) / 2 = 24. Needs a
        /// nonzero columns value and cellTextSize from CalcColumnsAndCellSize.
        /// </summary>
        public void CalcCellSizeAndPadding()
        {
            this.cellSize = new Size((this.formRect.Width - (this.columns + 1) * this.borderWidth) / this.columns, this.cellTextSize.Height + this.rowPadding * 2);
            this.colPadding = (this.cellSize.Width - this.cellTextSize.Width) / 2;
        }

        /// <summary>
        /// Left offset that centres any text in a cell of the given width; it turns negative when
        /// the text is wider than the cell.
        /// </summary>
        public int CalcCellPaddingLeft(string text, int cellWidth)
        {
            Size size = TextRenderer.MeasureText(text, this.textFont);
            return (cellWidth - size.Width) / 2;
        }

        /// <summary>
        /// Same width formula as CalcCellSizeAndPadding for an arbitrary column count, without
        /// changing any field; a count of 0 divides by zero.
        /// </summary>
        public Size CalcCellSize(int column)
        {
            return new Size((this.formRect.Width - (column + 1) * this.borderWidth) / column, this.cellTextSize.Height + this.rowPadding * 2);
        }

        /// <summary>
        /// Returns top-left points in row-major order, using beatRect's position as the origin and
        /// its size plus the padding as the step between cells. Filling stops after cellCount
        /// points, so the result holds the smaller of cellCount and rows*columns; e.g. 3 rows, 4
        /// columns and cellCount 6 give four points in row 0 and two in row 1.
        /// </summary>
        public List<PointF> CalcCellPoints(int cellCount, Rectangle beatRect)
        {
            List<PointF> list = new List<PointF>();
            for (int row = 0; row < this.rows; row++)
            {
                for (int col = 0; col < this.columns; col++)
                {
                    // The cell index only grows, so once this passes cellCount every later row
                    // also breaks at its first column.
                    if (row * this.columns + col + 1 > cellCount)
                    {
                        break;
                    }
                    // x = X + col*(Width + colPadding) and y = Y + row*(Height + rowPadding), e.g.
                    // col 2 with width 198 and padding 24 is X + 444.
                    PointF item = new PointF((float)(beatRect.X + beatRect.Width * col + this.colPadding * col), (float)(beatRect.Y + beatRect.Height * row + this.rowPadding * row));
                    list.Add(item);
                }
            }
            return list;
        }

        public void CalcRows()
        {
            // Allows one pixel per row besides the cell height, e.g. 756 / (68 + 1) = 10 rows; a
            // form shorter than one cell still gets one row.
            this.rows = this.formRect.Height / (this.cellSize.Height + 1);
            this.rows = ((this.rows == 0) ? 1 : this.rows);
        }

        public void BackColorRestForWindowsXP()
        {
            // Only a white border is replaced, and only when Common.IsWindowsXP() returns true;
            // any other border colour is left unchanged.
            if (this.borderColor == Color.White && Common.IsWindowsXP())
            {
                this.borderColor = Color.Salmon;
            }
        }
    }
}

/*
 * Layout arithmetic for a grid display. Static helpers measure text with TextRenderer to pick
 * column counts and font sizes, find the top-left origin that centres a block of cells in a panel,
 * and list each cell's point row by row from a first-cell rectangle. The photo helpers combine the
 * width-based column count with an aspect ratio and a caption height to choose columns and scaled
 * sizes. No fields exist, so nothing carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 各种条件算法
    /// </summary>
    public class CalcPro
    {
        /// <summary>
        /// 计算最长的字符串
        /// </summary>
        /// <param name="strList"></param>
        /// <returns></returns>
        private string CalcMaxStr(List<string> strList)
        {
            // Length is judged by byte count under Encoding.Default, not by character count. Only
            // a strictly greater count replaces the current winner, so ties keep the earliest
            // string, and an empty list returns string.Empty.
            int maxLength = 0, ilen;
            string maxStr = string.Empty;
            foreach (string str in strList)
            {
                ilen = Encoding.Default.GetByteCount(str);
                if (ilen > maxLength)
                {
                    maxStr = str;
                    maxLength = ilen;
                }
            }
            return maxStr;
        }

        /// <summary>
        /// 计算 1个元素 的列数
        /// </summary>
        /// <param name="eleWidth">元素的宽度</param>
        /// <param name="colspace">列间隔</param>
        /// <param name="pannelWidth">面板宽度</param>
        /// <returns>列数</returns>
        public static int CalcColumns(int eleWidth, int colspace, int pannelWidth)
        {
            int colCnt;
            // Each column costs one element width plus one gap, using integer division; for
            // example, element 100, gap 10 and panel 340 give 340 / 110 = 3.
            colCnt = (pannelWidth / (eleWidth + colspace));

            // When the gap is wider than the element, the last column needs no trailing gap, so
            // one more element may fit. For example, element 10, gap 20 and panel 100 give 100 /
            // 30 = 3, and 4 elements plus 3 gaps take exactly 100, so the result is 4.
            if (colCnt > 0 && eleWidth < colspace)
            {
                //如果最右侧剩余的空间不能放下一个元素，则返回减1的列数(避免继续计算高度会对下一个元素做遮挡）
                if (pannelWidth < eleWidth * (colCnt + 1) + colspace * colCnt)
                    return colCnt;

                return colCnt + 1;
            }

            // The result is at least 1, even when one element is wider than the panel.
            if (colCnt == 0)
                return 1;
            return colCnt;
        }

        /// <summary>
        /// 计算 一行 显示多少个字符串
        /// </summary>
        /// <param name="str">字符串</param>
        /// <param name="font">字体</param>
        /// <param name="colspace">每个字符之间的 间隔</param>
        /// <param name="panelWidth">显示面板的宽度</param>
        /// <returns>一行显示的数量</returns>
        public static int CalcColumns(string str, Font font, int colspace, int panelWidth)
        {
            Size strSize;
            int count = 0;

            //1.计算具体 显示1个的宽度
            strSize = TextRenderer.MeasureText(str, font);
            //2. 计算方法

            count = panelWidth / (strSize.Width + colspace);

            if (count == 0) return 1;
            return count;
        }

        /// <summary>
        /// 计算 一行 显示多少个字符串
        /// </summary>
        /// <param name="str">目标字符串</param>
        /// <param name="strCount">字符串总数</param>
        /// <param name="minFont">最小字体</param>
        /// <param name="colspace">每个字符之间的 间隔</param>
        /// <param name="panelWidth">显示面板的宽度</param>
        /// <param name="pannelHeight">显示面板的高度</param>
        /// <returns>一行显示的数量</returns>
        public static int CalcColumns(string str, int strCount, Font minFont, int colspace, int panelWidth, int pannelHeight)
        {
            Size strSize;
            int columns = 0;
            // The result is the panel's width-to-height ratio, which each candidate column count
            // is compared against.
            float rate = (float)panelWidth / pannelHeight;
            int count;

            //1.计算具体 显示1个的宽度
            strSize = TextRenderer.MeasureText(str, minFont);

            // This is the most columns the strings can take at the minimum font, and it caps the
            // search below.
            columns = Math.Abs(panelWidth / (strSize.Width + colspace));
            for (int i = 1; i < columns; i++)
            {
                // The number of rows needed for i columns, rounded up.
                count = (int)Math.Ceiling((float)strCount / (float)i);
                // The result is the first i whose rough block shape (characters across divided by
                // rows) reaches the panel ratio. For example, 20 strings of length 3 with a ratio
                // of 2: at i = 3 there are 7 rows and 9/7 < 2, while at i = 4 there are 5 rows and
                // 12/5 ≥ 2, so 4 is returned. The cap itself is never tested inside the loop and
                // is only reached through the fallback.
                if (!((((float)i * (float)str.Length) / (float)count) < rate))
                {
                    return i;
                }
            }
            if (columns == 0)
                return 1;
            return columns;

        }

        /// <summary>
        /// 根据显示面板的大小来选择合适的字体大小
        /// </summary>
        /// <returns></returns>
        public static float CalcFontSize(string str, Font font,float minFontSize,float maxFontSize, Size pannelSize)
        {

            Size maxSize;
            float maxContent, minContent, middleFontSize;

            // Inverted bounds collapse to the maximum, so the search range is never empty.
            if (minFontSize > maxFontSize)
                minFontSize = maxFontSize;

            maxContent = maxFontSize;
            minContent = minFontSize;
            middleFontSize = 0;

            //先按宽度查找
            while (minContent <= maxContent)
            {
                // This is a bisection in 0.5-point steps, with a fresh Font built for each probe.
                // A width within 5 pixels under the panel stops the search early; otherwise, once
                // the range closes, middleFontSize holds the last size probed.
                middleFontSize = (maxContent + minContent) / 2;
                maxSize = TextRenderer.MeasureText(str, new Font(font.Name, middleFontSize, font.Style)); 
                if (maxSize.Width > pannelSize.Width)
                {
                    maxContent = middleFontSize - 0.5F;
                }
                else if (maxSize.Width > pannelSize.Width - 5)
                {
                    break;
                }
                else
                {
                    minContent = middleFontSize + 0.5F;
                }
            }

            //再按高度查找
            minContent = minFontSize;
            // The height search runs only up to the size the width search ended on, so the result
            // never exceeds that size.
            maxContent = middleFontSize;
            while (minContent <= maxContent)
            {
                middleFontSize = (maxContent + minContent) / 2;
                maxSize = TextRenderer.MeasureText(str, new Font(font.Name, middleFontSize, font.Style));
                if (maxSize.Height > pannelSize.Height)
                {
                    maxContent = middleFontSize - 0.5F;
                }
                else if (maxSize.Height > pannelSize.Height - 5)
                {
                    // A height within 5 pixels under the panel is accepted at once; otherwise the
                    // last probe is returned when the range closes.
                    return middleFontSize;
                }
                else
                {
                    minContent = middleFontSize + 0.5F;
                }
            }
            return middleFontSize;
        }

        /// <summary>
        /// 计算元素的坐标(元素大小、面板大小）
        /// </summary>
        /// <param name="eleSize">元素的大小</param>
        /// <param name="pannelSize">面板的大小</param>
        /// <returns></returns>
        public static Point CalcElePoint(Size eleSize, Size pannelSize)
        {
            Point point;
            point = new Point();
            // Integer halving centres the element; for example, panel 800 and element 300 give X =
            // 250. An element as large as or larger than the panel is pinned to 0 instead of going
            // negative.
            point.X = eleSize.Width >= pannelSize.Width ? 0 : int.Parse(((pannelSize.Width - eleSize.Width) / 2).ToString());
            point.Y = eleSize.Height >= pannelSize.Height ? 0 : int.Parse(((pannelSize.Height - eleSize.Height) / 2).ToString());
            return point;
        }

        /// <summary>
        /// 计算元素的坐标(元素 行列数，间隔、、面板大小）
        /// </summary>
        /// <param name="rows">行数，默认不能小于行数</param>
        /// <param name="cols">列数，默认不能小于列数</param>
        /// <param name="colspace">列间隔</param>
        /// <param name="rowspace">行间隔</param>
        /// <param name="cellSize">默认的 内容的大小(当内容的大小不够显示时使用）</param>
        /// <param name="pannelSize">面板的大小</param>
        /// <returns>第一个元素的坐标</returns>
        public static Point CalcElePoint(int rows, int cols, int colspace, int rowspace, Size cellSize, Size pannelSize)
        {
            Point point = default(Point);
            int totalWidth, totalHeight;

            // The block is cols cells plus cols-1 gaps wide; a count of 1 or less is treated as a
            // single cell.
            if (cols > 1)
                totalWidth = cellSize.Width * cols + colspace * (cols - 1);
            else
                totalWidth = cellSize.Width;
            // For example, 3 columns of 100 with a gap of 20 give 340, and in a 500-wide panel X
            // is (500-340)/2 = 80.
            if (totalWidth < pannelSize.Width)
            {
                point.X = int.Parse(((pannelSize.Width - totalWidth) / 2).ToString());
            }
            else
            {
                point.X = 0;
            }

            if (rows > 1)
                totalHeight = cellSize.Height * rows + rowspace * (rows - 1);
            else
                totalHeight = cellSize.Height;
            if (totalHeight < pannelSize.Height)
            {
                point.Y = int.Parse(((pannelSize.Height - totalHeight) / 2).ToString());
            }
            else
            {
                point.Y = 0;
            }
            return point;
        }

        /// <summary>
        /// 根据行数和列数计算各个item的坐标
        /// </summary>
        /// <param name="rows">行数</param>
        /// <param name="cols">列数</param>
        /// <param name="rowspace">行间隔</param>
        /// <param name="colspace">列间隔</param>
        /// <param name="firstEleRect">第一个元素的坐标</param>
        public static List<Point> CalcCellsPoint(int rows, int cols, int rowspace, int colspace, Rectangle firstEleRect, int totalCells)
        {
            // Cells are filled row by row, each step adding one cell size plus one gap.
            List<Point> pointsList = new List<Point>(totalCells);
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    // The list stops once totalCells points exist. With 3 columns and 7 cells,
                    // rows get 3, 3 and 1 points. If rows*cols is smaller than totalCells, fewer
                    // points come back.
                    if (r * cols + c + 1 > totalCells)
                        return pointsList;
                    pointsList.Add(new Point(firstEleRect.X + firstEleRect.Width * c + colspace * c, firstEleRect.Y + firstEleRect.Height * r + rowspace * r));
                }
            }
            return pointsList;
        }

        /// <summary>
        /// 计算图片的列数
        /// </summary>
        /// <param name="photoCounts">图片数量</param>
        /// <param name="widthHeightRate">宽高比例</param>
        /// <param name="minWidth">最小的图片宽度</param>
        /// <param name="maxWidth">最大的图片宽度</param>
        /// <param name="rowspace">行间隔</param>
        /// <param name="colspace">列间隔</param>
        /// <param name="nameFontHeight">名称字体的高度</param>
        /// <param name="nameMarginTop">名称离图片的高度</param>
        /// <param name="pannelSize">显示区域的大小</param>
        /// <returns>显示的列数</returns>
        public static int CalcPhotoColumns(int photoCounts, float widthHeightRate, int minWidth, int maxWidth, int rowspace, int colspace, int nameFontHeight, int nameMarginTop, Size pannelSize)
        {
            int columns, minColumns, maxColumns, minPhotoH, photoH, nameH, rate, totalRows,realContainerW;
            float contaienrRate;

            if (minWidth > maxWidth)
                minWidth = maxWidth;

            //根据最大的图片宽度，计算最少的列数
            minColumns = CalcColumns(maxWidth, colspace, pannelSize.Width);
            //根据最小的图片宽度，计算允许能显示的最大列数
            maxColumns = CalcColumns(minWidth, colspace, pannelSize.Width);

            // When every photo fits in one row at full width, the photo count is itself the column
            // count.
            if (photoCounts <= minColumns)
                return photoCounts;

            minPhotoH = (int)(minWidth / widthHeightRate);
            // The caption band is the name height plus its margin, floored at 0.
            nameH = nameMarginTop + nameFontHeight;
            if (nameH < 0)
                nameH = 0;

            // The loop tries column counts from fewest to most and stops at the first layout that
            // fits.
            for (columns = minColumns; columns <= maxColumns; columns++)
            {
                //根据列数计算图片宽度、高度
                realContainerW = (pannelSize.Width - (columns - 1) * colspace) / columns;
                // Height follows from the width and the width-to-height ratio; rate on the next
                // line is the full cell height, including the caption.
                photoH = (int)(realContainerW / widthHeightRate);
                rate = photoH + nameH;
                //总行数
                totalRows = (int)Math.Ceiling((float)photoCounts / (float)columns);

                if (totalRows == 1)
                {
                    return photoCounts;
                }

                //比最小的图片宽度、高度小
                if (realContainerW < minWidth || photoH < minPhotoH)
                {
                    if (columns == minColumns)
                        return columns;

                    return columns - 1;
                }

                //计算是否复合容器大小
                if (totalRows * rate + (totalRows - 1) * rowspace > pannelSize.Height)  //总高度超过容器
                {
                    continue;
                }

                // This is the block's width-to-height ratio. It is accepted if it is at least the
                // panel's ratio or above 1.3. The return then evens out the rows; for example, 7
                // photos in 6 columns make 2 rows, so 4 columns are returned.
                contaienrRate = (float)(realContainerW * columns + (columns - 1) * colspace) / (float)(rate * totalRows + (totalRows - 1) * rowspace);
                if (contaienrRate >= (float)pannelSize.Width / (float)pannelSize.Height)
                {
                    return (int)Math.Ceiling((float)photoCounts / (float)totalRows);
                }
                else if (contaienrRate > 1.3)
                {
                    return (int)Math.Ceiling((float)photoCounts / (float)totalRows);
                }
            }

            // This fallback is used when no count in range satisfies the checks.
            return maxColumns;
        }

        /// <summary>
        /// 根据 图片的原始宽高，显示区域的大小，计算图片显示的大小
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="pannelSize"></param>
        /// <returns></returns>
        public static Size CalcPhotoSize(int width, int height,int nameFontHeight,int nameMarginTop, Size pannelSize)
        {
            int nameH;
            Size photoSize;

            nameH = nameMarginTop + nameFontHeight;
            if (nameH < 0)
                nameH = 0;

            // The caption band is taken off the panel height before the image is sized, then added
            // back, so the returned size covers the photo and its name together.
            photoSize = ImagePro.ResizeImage(width, height, pannelSize.Width, pannelSize.Height-nameH);
            photoSize.Height += nameH;
            return photoSize;
        }
    }
}

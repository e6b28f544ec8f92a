using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 用于计算布局的一些方法
    /// </summary>
    public class LayoutCalc
    {
        public LayoutCalc()
        { 
        
        }

        /// <summary>
        /// 返回列表中占用空间最大的字符串
        /// </summary>
        /// <param name="strList"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string GetLongestString(List<string> strList)
        {
            // A strict comparison keeps the first of several equally long strings. An empty list
            // returns the empty string.
            int strLenMax = 0;
            int strLen;
            string result = string.Empty;

            foreach (string item in strList)
            {
                // Byte count under Encoding.Default depends on the system code page. On a
                // double-byte page a CJK character counts 2 and an ASCII character counts 1, which
                // approximates display width.
                strLen = System.Text.Encoding.Default.GetByteCount(item);
                if (strLen > strLenMax)
                {
                    result = item;
                    strLenMax = strLen;
                }
            }
            return result;
        }

        /// <summary>
        /// 计算在指定尺寸下的最佳字体大小
        /// </summary>
        /// <param name="str"></param>
        /// <param name="font"></param>
        /// <param name="minFontSize"></param>
        /// <param name="maxFontSize"></param>
        /// <param name="containnerSize"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static float CalcFontSize(string str, Font font, float minFontSize, float maxFontSize, Size containnerSize)
        {
            var minFont = minFontSize;
            var maxFont = maxFontSize;
            var middleFont = (float)0.0;
            Size size;

            //先按宽度计算，与边缘相差5以内即认为合适
            while (minFont <= maxFont)
            {
                // Bounds move by 0.5 past the midpoint, so the search ends once the range empties.
                // For example, with limits 10 and 40 the first size tried is 25.
                middleFont = (minFont + maxFont) / (float)2.0;
                size = TextRenderer.MeasureText(str, new Font(font.Name, middleFont, font.Style));
                if (size.Width > containnerSize.Width)
                {
                    maxFont = middleFont - (float)0.5;
                }
                else if (size.Width > containnerSize.Width - 5)
                {
                    // Any width within 5 pixels of the container edge is accepted as a fit.
                    break;
                }
                else
                {
                    minFont = middleFont + (float)0.5;
                }
            }

            //再在不超过该字体大小的范围内按高度计算
            minFont = minFontSize;
            // If minFontSize exceeds maxFontSize, neither loop runs and 0 is returned. Otherwise
            // the width result, or the last midpoint tried, becomes the ceiling.
            maxFont = middleFont;
            while (minFont <= maxFont)
            {
                middleFont = (minFont + maxFont) / (float)2.0;
                size = TextRenderer.MeasureText(str, new Font(font.Name, middleFont, font.Style));
                if (size.Height > containnerSize.Height)
                {
                    maxFont = middleFont - (float)0.5;
                }
                else if (size.Height > containnerSize.Height - 5)
                {
                    return middleFont;
                }
                else
                {
                    minFont = middleFont + (float)0.5;
                }
            }

            // Reached when no size landed in the 5-pixel height band; the last midpoint measured
            // is returned.
            return middleFont;
        }

    }
}

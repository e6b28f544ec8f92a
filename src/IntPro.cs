/*
 * Static helpers for integers: joining a list into comma-separated text, and parsing text to int
 * with blank input treated as zero.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;

namespace LuckyDraw
{
    public class IntPro
    {
        #region ToString  
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToString(List<int> intList)
        {
            StringBuilder stringBuilder = new StringBuilder();
            foreach (int i in intList)
            {
                stringBuilder.Append(i);
                stringBuilder.Append(",");
            }
            // The list [1,2,3] builds "1,2,3," and the trailing comma is trimmed to give "1,2,3";
            // an empty list returns an empty string.
            if (stringBuilder.Length > 0)
            {
                return stringBuilder.ToString().TrimEnd(new char[] { ',' });
            }

            return string.Empty;
        }
        #endregion
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int ToInt(string val)
        {
            if (val == null || val.Trim() == "")
            {
                return 0;
            }
            // Surrounding whitespace is trimmed, so " 7 " gives 7, but non-numeric or out-of-range
            // text makes int.Parse throw.
            return int.Parse(val.Trim());
        }
    }
}

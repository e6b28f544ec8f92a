/*
 * Turns user-entered strings into values ready to store, mapping blank input to DBNull.Value. The
 * variants differ in whether they trim and whether they strip commas and double quotes.
 */
using System;

namespace LuckyDraw
{
    public class StringPro
    {
        public static object ToSaveValue(string val)
        {
            // Only null and empty map to DBNull; whitespace-only text is stored as it is, without
            // trimming.
            if (val == string.Empty || val == null) return DBNull.Value;
            return val;
        }

        public static object ToSaveTrimValue(string val)
        {
            if (string.IsNullOrEmpty(val) || val.Trim().Equals(string.Empty)) return DBNull.Value;
            return val.Trim();
        }


        public static object ToSaveTrimCommaValue(string val)
        {
            if (string.IsNullOrEmpty(val) || val.Trim().Equals(string.Empty)) return DBNull.Value;
            else
            {
                // Commas are stripped after trimming, so ",,," becomes empty and maps to DBNull.
                string tmp = val.Trim().Replace(",", "");
                if(tmp.Equals(string.Empty)) return DBNull.Value;
                return tmp;
            }
        }

        /// <summary>
        /// 去掉双引号和逗号
        /// </summary>
        public static object ToSaveTrimQuoteAndComma(string val)
        {
            if (string.IsNullOrEmpty(val)) return DBNull.Value;
            else
            {
                // Whitespace-only input passes the first check, but it trims to empty and still
                // maps to DBNull. Inner spaces remain, so " a, \"b\" " becomes "a b".
                string tmp = val.Trim().Replace(",", "") .Replace("\"", "");
                if (tmp.Equals(string.Empty)) return DBNull.Value;
                return tmp;
            }
        }
    }
}

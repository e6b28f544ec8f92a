/*
 * Reshapes a DataTable read from a spreadsheet. It can pad one column's text to a fixed width,
 * merge chosen columns into a new table of up to four fixed columns, drop or flag repeated rows,
 * and check whether the first row holds header labels. Each method works on the table passed in,
 * and the only state shared between calls is the fixed keyword list used for header checks.
 * AlignmentText edits the table in place, FindRepeatRows only marks rows through RowError, and the
 * other methods return a new table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Data;

namespace LuckyDraw.XlsReader
{
    public class TextAlignPro
    {
        #region 对齐文字
        /// <summary>
        /// 文字对齐
        /// </summary>
        public void AlignmentText(ref DataTable dataSource, int alignColunIndex, TextAlignWay textAlignWay, int textAlignTotalLength, char paddingChar)
        {
            // Left pads on the right, Right pads on the left, and any other value spreads the
            // padding inside the text through SetCenter; values already at or over the total
            // length come back unchanged in all three cases.
            if (textAlignWay == TextAlignWay.Left)
            {
                if (paddingChar.ToString() != "")
                {
                    foreach (DataRow row in dataSource.Rows)
                    {
                        row[alignColunIndex] = row[alignColunIndex].ToString().PadRight(textAlignTotalLength, paddingChar);
                    }
                }
            }
            else if (textAlignWay == TextAlignWay.Right)
            {
                foreach (DataRow row in dataSource.Rows)
                {
                    row[alignColunIndex] = row[alignColunIndex].ToString().PadLeft(textAlignTotalLength, paddingChar);
                }
            }
            else
            {
                foreach (DataRow row in dataSource.Rows)
                {
                    row[alignColunIndex] = SetCenter(row[alignColunIndex].ToString(), textAlignTotalLength, paddingChar, 1);
                }
            }
        }

        /// <summary>
        /// Recursively inserts one padding character at index, then moves two places on, wrapping
        /// back to 1 once past the end, until the length reaches total. For "abc", total 5 and '*',
        /// the first pass gives "a*bc" and the second gives "a*b*c". For "ab" the steps are "a*b",
        /// then a wrap to "a**b", then "a***b".
        /// </summary>
        private string SetCenter(string value, int total, char paddingChar, int index)
        {
            if (value.Length >= total)
            {
                return value;
            }
            // An empty value is padded with spaces instead, because the insert loop needs at least
            // one character to place padding after.
            if (value == string.Empty)
            {
                return value.PadLeft(total);
            }
            if (index >= value.Length)
            {
                index = 1;
            }
            value = value.Insert(index, paddingChar.ToString());
            return SetCenter(value, total, paddingChar, index + 2);
        }

        #endregion

        #region 合并
        /// <summary>
        /// 合并
        /// </summary>
        public DataTable CombinColumn(DataTable dataSource, List<int> combinColumnIndex, string combinColumnChar, int groupColumnIndex, int photoColumnIndex)
        {
            // Column 0 of the result joins the chosen columns with combinColumnChar.
            // combinColumnIndex must not be empty, because its last entry marks where the
            // separator is left off. For example, columns 0 and 2 with "-" on values "A","B","C"
            // give "A-C".
            DataTable result = new DataTable();
            result.Columns.Add("编号");
            char[] spliteChars = combinColumnChar.ToCharArray();
            int tempIndex = combinColumnIndex[combinColumnIndex.Count - 1];
            StringBuilder sb;
            foreach (DataRow dr in dataSource.Rows)
            {
                sb = new StringBuilder();
                DataRow newRow = result.NewRow();
                foreach (int col in combinColumnIndex)
                {
                    sb.Append(dr[col]);
                    if (col != tempIndex)
                    {
                        sb.Append(combinColumnChar);
                    }
                }
                newRow[0] = sb;
                result.Rows.Add(newRow);
            }

            // Every column that is not merged, not the group column and not the photo column goes
            // into a second column, joined with a full-width space.
            List<int> noCombinColumnIndex = new List<int>();
            for (int i = 0; i < dataSource.Columns.Count; i++)
            {
                if (!combinColumnIndex.Contains(i) && i != groupColumnIndex && i != photoColumnIndex)
                {
                    noCombinColumnIndex.Add(i);
                }
            }
            if (noCombinColumnIndex.Count > 0)
            {
                result.Columns.Add("姓名");
                int index = 0;
                tempIndex = noCombinColumnIndex[noCombinColumnIndex.Count - 1];
                foreach (DataRow dr in dataSource.Rows)
                {
                    sb = new StringBuilder();
                    foreach (int col in noCombinColumnIndex)
                    {
                        sb.Append(dr[col]);
                        if (col != tempIndex)
                        {
                            sb.Append('　');
                        }
                    }
                    // Result rows were added in source order above, so a running index pairs each
                    // source row with its result row.
                    result.Rows[index++][1] = sb.ToString();
                }
            }

            // Group values go to column 2 and photo values to column 3, so an empty second column
            // is added first when nothing filled it. A photo column is only added when a group
            // column is given.
            if (groupColumnIndex != -1)
            {
                if (result.Columns.Count == 1)
                {
                    result.Columns.Add("姓名");
                }
                result.Columns.Add("组别");
                int index = 0;
                foreach (DataRow dr in dataSource.Rows)
                {
                    result.Rows[index++][2] = dr[groupColumnIndex];
                }
                if (photoColumnIndex != -1)
                {
                    result.Columns.Add("头像");
                    index = 0;
                    foreach (DataRow dr in dataSource.Rows)
                    {
                        result.Rows[index++][3] = dr[photoColumnIndex];
                    }
                }
            }
            return result;
        }

        #endregion

        #region 检查重复数据

        /// <summary>
        /// Keeps one copy of each set of rows whose values match in every column, using
        /// DataView.ToTable with distinct set to true.
        /// </summary>
        public DataTable DistinctRows(DataTable dataSource)
        {
            string[] fields = new string[dataSource.Columns.Count];
            for (int i = 0; i < dataSource.Columns.Count; i++)
            {
                fields[i] = dataSource.Columns[i].ColumnName;
            }
            return dataSource.DefaultView.ToTable(true, fields);
        }

        /// <summary>
        /// 检查第一列是否重复
        /// </summary>
        public DataTable DistinctFirstColumnRows(DataTable dataSource)
        {
            // Clone copies only the schema. A row is kept only when its first-column value has not
            // been seen yet, so the first occurrence wins, and string values are compared ignoring
            // case under the current culture.
            DataTable temp = dataSource.Clone();
            Hashtable seen = new Hashtable(StringComparer.CurrentCultureIgnoreCase);
            foreach (DataRow row in dataSource.Rows)
            {
                if (!seen.ContainsKey(row[0]))
                {
                    seen.Add(row[0], null);
                    temp.Rows.Add(row.ItemArray);
                }
            }
            return temp;
        }
        #endregion

        #region 检查重复行
        /// <summary>
        /// 找出重复行
        /// </summary>
        public bool FindRepeatRows(DataTable dataSource, List<int> columnIndexs, string combinString)
        {
            bool hasRepeat = false;
            StringBuilder str;
            Hashtable hash = new Hashtable();
            foreach (DataRow dr in dataSource.Rows)
            {
                // The key is each chosen value followed by combinString. The first row with a key
                // stays unmarked, while every later row with the same key gets a RowError and
                // makes the result true.
                str = new StringBuilder();
                foreach (int col in columnIndexs)
                {
                    str.Append(dr[col]);
                    str.Append(combinString);
                }
                if (hash.Contains(str.ToString()))
                {
                    dr.RowError = "该行重复";
                    hasRepeat = true;
                }
                else
                {
                    hash.Add(str.ToString(), null);
                }
            }
            return hasRepeat;
        }

        /// <summary>
        /// Checks every column, with no separator between values.
        /// </summary>
        public bool FindRepeatRows(DataTable dataSource)
        {
            List<int> columnIndexs = new List<int>();
            for (int i = 0; i < dataSource.Columns.Count; i++)
            {
                columnIndexs.Add(i);
            }
            return FindRepeatRows(dataSource, columnIndexs, string.Empty);
        }
        #endregion

        #region IsColumnHeader
        /// <summary>
        /// FirstRowIsColumnHeader
        /// </summary>
        public bool FirstRowIsColumnHeader(DataTable dataSource)
        {
            // Needs at least one row, since Rows[0] is read, and returns true as soon as any cell
            // of that row looks like a header label.
            for (int i = 0; i < dataSource.Columns.Count; i++)
            {
                if (IsColumnHeader(dataSource.Rows[0][i].ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Comma-separated keywords that IsColumnHeader searches for.
        /// </summary>
        string comlumnNames = "学号,姓名,组别,个人头像";

        /// <summary>
        /// IsColumnHeader
        /// </summary>
        public bool IsColumnHeader(string columnName)
        {
            if (string.IsNullOrEmpty(columnName))
            {
                return false;
            }
            // After trimming, ASCII commas and spaces are removed. A match is any keyword that
            // appears as a substring, so "学生姓名" matches "姓名".
            columnName = columnName.Trim().Replace(",", "").Replace(" ", "");
            if (columnName == string.Empty)
            {
                return false;
            }
            string[] tokens = comlumnNames.Split(new char[] { ',' });
            foreach (string comlumnName in tokens)
            {
                if (columnName.IndexOf(comlumnName) >= 0)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}

/*
 * Checks an imported DataTable against the columns a DataGridView currently shows, before the data
 * is used. ValidColoumnAndRows resets the shared static ErrorMsg and collects the visible columns.
 * It then runs the column check and, only if that passes, the row check. It returns the table
 * itself or null. Messages from both checks build up in ErrorMsg, which callers read afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 数据导入验证
    /// </summary>
    public class ImportDataValidate
    {
        /// <summary>
        /// This field is static, so one buffer is shared by every caller. Each ValidColoumnAndRows
        /// call replaces it with a new builder, so it holds only the messages from the latest run.
        /// </summary>
        public static StringBuilder ErrorMsg;
        /// <summary>
        /// 获取有效的数据集
        /// </summary>
        /// <param name="dgv">在界面中显示数据的表格</param>
        /// <param name="dt">导入的数据</param>
        /// <returns></returns>
        public static DataTable ValidColoumnAndRows(DataGridView dgv, DataTable dt)
        {
            ErrorMsg = new StringBuilder();
            List<DataGridViewColumn> list = DataGridViewHandler.GetVisibleColumns(dgv);
            // The order of the && matters. The row check reads cells by the position of each
            // visible column. That only makes sense once the column check has confirmed the table
            // has at least as many columns, named in the same order.
            if (ValidColoumn(dt, list) && ValidDataRow(dt, list))
            {
                return dt;
            }
            return null;
        }

        /// <summary>
        /// 判断是否有已经有效列
        /// </summary>
        /// <param name="dt">dataTable对象</param>
        /// <param name="list">在界面中可见列对象</param>
        /// <returns></returns>
        private static bool ValidColoumn(DataTable dt, List<DataGridViewColumn> list)
        {
            // An empty table is rejected before any column comparison, with a single message.
            if (dt.Rows.Count.Equals(0))
            {
                ErrorMsg.Append("没有数据行！");
                return false;
            }
            if (dt.Columns.Count < list.Count)
            {
                ErrorMsg.Append("导入的Excel的列数小于数据显示列数，请继续确认！");
                return false;
            }

            // Names are compared by position: table column i must carry exactly the header text of
            // the i-th visible column. A sheet with the right names in a different order therefore
            // fails. Table columns past the visible count are not compared.
            int i = 0;
            foreach (DataGridViewColumn dtAdd in list)
            {
                if (dt.Columns[i].ColumnName != dtAdd.HeaderText)
                {
                    ErrorMsg.AppendLine("Excel中第" + (i + 1).ToString() + "列的名称为：" + dt.Columns[i].ColumnName + "，" + "应该为:" + dtAdd.HeaderText + "；或更改数据显示列名称为:" + dtAdd.HeaderText);
                }
                i++;
            }
            // Every mismatch is appended before this test, so one call reports all wrongly named
            // columns at once.
            if (ErrorMsg.Length > 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断数据是否有效
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static bool ValidDataRow(DataTable dt, List<DataGridViewColumn> list)
        {
            //判断数据中不能存储有空值的行

            int i = 2;
            // The row counter above starts at 2, so the first data row is reported as row 2, the
            // sheet row under the header.
            StringBuilder sb = new StringBuilder();
            foreach (DataRow drCheck in dt.Rows)
            {
                string strMsg = string.Empty;
                for (int k = 0; k < list.Count; k++)
                {
                    //当Guid主键时跳过验证列为空。
                    if (list[k].Tag != null && list[k].Tag.ToString().Equals(Guid.Empty.ToString()))
                    {
                        continue;
                    }
                    else
                    {
                        // A cell counts as blank when its text is empty after trimming. Columns
                        // whose Tag text equals Guid.Empty are skipped above. Example: if the
                        // third data row is blank in columns 1 and 3, the line becomes
                        // 第4行:第1列,第3列,.
                        if (drCheck[k].ToString().Trim().Equals(string.Empty))
                        {
                            if (strMsg == string.Empty)
                            {
                                strMsg = "第" + i.ToString() + "行:";
                            }
                            strMsg = strMsg + "第" + (k + 1).ToString() + "列,";
                        }
                    }
                }
                if (!strMsg.Equals(string.Empty))
                {
                    sb.AppendLine(strMsg);
                }
                i = i + 1;
            }
            // The lines for blank cells are added to ErrorMsg only after every row has been
            // scanned.
            if (sb.Length > 0)
            {
                ErrorMsg.Append(sb.ToString());
            }

            return true;
        }
    }
}

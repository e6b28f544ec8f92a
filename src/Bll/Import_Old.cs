/*
 * Lets the user pick an Excel file, reads its Sheet1 into a DataTable, and checks it against the
 * visible columns of a DataGridView. FromExcel drives the flow. FileOpen shows the dialog and
 * hands the chosen path to OpenExcel. Then the column check runs, fully blank rows are removed,
 * and the blank-cell check runs. A read or validation failure appends text to ErrorMsg and makes
 * FromExcel return null. A cancelled dialog also yields null, but with no message.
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
    /// Excel数据导入
    /// </summary>
    public class Import_Old
    {
        /// <summary>
        /// The buffer is created with the object and only ever appended to here. It therefore
        /// accumulates messages across calls on the same instance.
        /// </summary>
        public StringBuilder ErrorMsg = new StringBuilder();
        /// <summary>
        /// 导入excel数据
        /// </summary>
        /// <returns></returns>
        public DataTable FromExcel(DataGridView dgv, bool initDirectory)
        {
            DataTable dt = this.FileOpen(initDirectory);
            // A null result means either the dialog was cancelled or the read failed. Only the
            // failed read leaves a message.
            if (dt == null)
            {
                return null;
            }
            List<DataGridViewColumn> list = DataGridViewHandler.GetVisibleColumns(dgv);
            if (this.IsValidateCloumn(dt, list))
            {
                //空行删除
                DeleteBlankRow(ref dt);
                // Blank rows are removed after the column check, so that check's zero-row test
                // still counts them. The blank-cell check then sees only rows with at least one
                // non-empty cell.
                if (this.IsValidateDate(dt, list))
                {
                    return dt;
                }
            }
            return null;
        }
        /// <summary>
        /// 打开EXCEL文件
        /// </summary>
        /// <returns></returns>
        private DataTable FileOpen(bool initDirectory)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckPathExists = true;
            openFileDialog.CheckFileExists = true;
            openFileDialog.Filter = "Excel文件(*.xls)|*.xls|所有文件(*.*)|*.*";
            openFileDialog.Multiselect = false;
            if (initDirectory)
            {
                // When requested, the dialog opens in the application's startup folder. Otherwise
                // the dialog's own default folder applies.
                openFileDialog.InitialDirectory = System.Windows.Forms.Application.StartupPath + "\\";  //设置起始目录
            }
            openFileDialog.DefaultExt = "xls";
            // Only Cancel is treated as no selection. Any other result reads the chosen file.
            if (openFileDialog.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }
            return this.OpenExcel(openFileDialog.FileName);
        }

        /// <summary>
        /// 转入EXCEL表中
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public DataTable OpenExcel(string fileName)
        {
            DataTable dt = new DataTable();
            string strCon = " Provider = Microsoft.Jet.OLEDB.4.0 ; Data Source = " + fileName + " ;Extended Properties = Excel 8.0 ;";
            // Names ending in xlsx, in any letter case, switch to the ACE 12.0 provider. Every
            // other name, including .xls, keeps Jet 4.0 with Excel 8.0.
            if (fileName.ToLower().EndsWith("xlsx"))
            {
                strCon = "Provider=Microsoft.Ace.OleDb.12.0;Data Source=" + fileName + " ;Extended Properties=Excel 12.0;";
            }

            // Only the sheet named Sheet1 is read. A workbook without it makes Fill throw, which
            // lands in the catch below.
            string strCom = " SELECT * FROM [Sheet1$]";
            OleDbDataAdapter myCommand = new OleDbDataAdapter(strCom, strCon);
            try
            {
                // Fill opens the connection itself and closes it again, so no explicit connection
                // handling is needed here.
                myCommand.Fill(dt);
            }
            catch (Exception ex)
            {
                ErrorMsg.Append("导入数据出错，错误信息：" + ex.Message);
                return null;
            }
            return dt;
        }
        /// <summary>
        /// 判断是否有效列
        /// </summary>
        /// <param name="dt">dataTable对象</param>
        /// <param name="list">在界面中可见列对象</param>
        /// <returns></returns>
        private bool IsValidateCloumn(DataTable dt, List<DataGridViewColumn> list)
        {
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
            int i = 0;
            // Columns are matched by position against the visible header texts, the same way as in
            // ImportDataValidate.
            foreach (DataGridViewColumn dtAdd in list)
            {
                if (dt.Columns[i].ColumnName != dtAdd.HeaderText)
                {
                    ErrorMsg.AppendLine("Excel中第" + (i + 1).ToString() + "列的名称为：" + dt.Columns[i].ColumnName + "，" + "应该为:" + dtAdd.HeaderText + "；或更改数据显示列名称为:" + dtAdd.HeaderText);
                }
                i++;
            }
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
        private bool IsValidateDate(DataTable dt, List<DataGridViewColumn> list)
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
                    if (list[k].Tag != null && list[k].Tag.ToString().Equals(Guid.Empty.ToString()))//当Guid主键时跳过验证列为空。
                    {
                        continue;
                    }
                    else
                    {
                        // Cells that are empty after trimming are reported. For example, blanks in
                        // columns 2 and 5 of the first data row give 第2行:第2列,第5列,.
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
            if (sb.Length > 0)
            {
                ErrorMsg.Append(sb.ToString());
                // Any blank cell rejects the table, but only after every row has been listed.
                return false;
            }

            return true;
        }
        /// <summary>
        /// 空行删除
        /// </summary>
        /// <param name="dt"></param>
        private void DeleteBlankRow(ref DataTable dt)
        {
            // The loop walks from the last row to the first, so RemoveAt never shifts a row still
            // to be checked. Example: with 4 rows where rows 2 and 4 are blank, index 3 is
            // removed, index 2 kept, index 1 removed and index 0 kept. The dt parameter is passed
            // by ref, but only its rows change.
            int rowCount = dt.Rows.Count;
            bool isBlankRow;
            if (dt.Rows.Count > 0)
            {
                while (rowCount > 0)
                {
                    isBlankRow = true;
                    foreach (DataColumn column in dt.Columns)
                    {
                        // A cell is empty only when its text is exactly empty. DBNull gives empty
                        // text, but a cell holding spaces keeps the row, unlike the trimmed test
                        // in IsValidateDate.
                        if (dt.Rows[rowCount - 1][column].ToString() != string.Empty)
                        {
                            isBlankRow = false;
                            break;
                        }

                    }
                    if (isBlankRow)
                    {
                        dt.Rows.RemoveAt(rowCount - 1);
                    }
                    rowCount--;
                }
            }
        }
    }
}

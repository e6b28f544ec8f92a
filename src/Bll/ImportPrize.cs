/*
 * Lets the user pick an Excel workbook, reads one sheet into a DataTable and checks it against the
 * visible columns of a DataGridView before returning it. FromExcel drives the flow: file dialog,
 * then a MainReader kept in the Reader field, sheet choice, import, promotion of the first row to
 * column titles, header check and cell check. Every failure returns null, and ErrString carries
 * the reader's or validator's message, except when the dialog is cancelled. The Reader field must
 * be set before GetFirstSheetName runs, because that method opens and queries it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using LuckyDraw.XlsReader;
using System.Runtime.CompilerServices;


namespace LuckyDraw.Bll
{
    public class ImportPrize
    {
        #region 字段属性定义

        /// <summary>
        /// 异常信息记录
        /// </summary>
        public string ErrString;

        /// <summary>
        /// Replaced on each FromExcel call, so it always refers to the most recently chosen file.
        /// </summary>
        private MainReader Reader;

        #endregion

        #region 公共方法

        /// <summary>
        /// 从Excel读取奖品名单
        /// </summary>
        public DataTable FromExcel(DataGridView dgv, bool initDirectory)
        {
            var fileName = this.SelectExcelFile(initDirectory);
            if (string.IsNullOrEmpty(fileName))
            {
                // Cancelling the dialog lands here without touching ErrString, so it may still
                // hold an earlier message.
                return null;
            }

            this.Reader = new MainReader(fileName);
            // GetFirstSheetName returns string.Empty on failure, which the IsNullOrEmpty check
            // below treats like null.
            var sheetName = this.GetFirstSheetName();
            if (string.IsNullOrEmpty(sheetName))
            {
                return null;
            }

            var dataTable = this.Reader.ImportData(sheetName);
            if (dataTable == null)
            {
                this.ErrString = this.Reader.ErrString;
                return null;
            }

            // Runs before validation because ValidateColumnNames compares ColumnName values, which
            // must come from the sheet's first row.
            this.Reader.FirstRowAsColumnTitle(dataTable);
            var list = DataGridViewHandler.GetVisibleColumns(dgv);
            // The header check runs first. ValidateColumnDatas indexes cells by grid position and
            // relies on the table having at least as many columns as the grid.
            if (!this.ValidateColumnNames(dataTable, list))
            {
                return null;
            }
            if (!this.ValidateColumnDatas(dataTable, list))
            {
                return null;
            }
            return dataTable;
        }

        #endregion

        #region 文件操作

        /// <summary>
        /// 选择Excel文档
        /// </summary>
        private string SelectExcelFile(bool initDirectory)
        {
            var dialog = new OpenFileDialog();
            dialog.CheckFileExists = true;
            dialog.CheckPathExists = true;
            dialog.Filter = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53560);
            dialog.Multiselect = false;
            if (initDirectory)
            {
                dialog.InitialDirectory = Application.StartupPath + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53544);
            }
            dialog.DefaultExt = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53534);
            // Only Cancel is treated as no selection; any other result returns the chosen path.
            if (dialog.ShowDialog() == DialogResult.Cancel)
            {
                return null;
            }
            return dialog.FileName;
        }

        /// <summary>
        /// 获取要导入的工作表名称
        /// </summary>
        private string GetFirstSheetName()
        {
            if (!this.Reader.Open())
            {
                this.ErrString = this.Reader.ErrString;
                return string.Empty;
            }

            // A workbook with no sheets is reported with the reader's own error text.
            var sheetNames = this.Reader.GetSheetNames();
            if (sheetNames.Count == 0)
            {
                this.ErrString = this.Reader.ErrString;
                return string.Empty;
            }

            // When there is exactly one sheet, its name is not checked at all.
            if (sheetNames.Count == 1)
            {
                return sheetNames[0];
            }

            // With several sheets, the rule is an exact name match first, then the first sheet
            // whose name contains the fragment below, and otherwise an error.
            string sheetName = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53618);
            foreach (string current in sheetNames)
            {
                if (current == sheetName)
                {
                    return current;
                }
            }

            foreach (string current in sheetNames)
            {
                if (current.IndexOf(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53634)) >= 0)
                {
                    return current;
                }
            }

            this.ErrString = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53640);
            return string.Empty;
        }

        #endregion

        #region 数据验证

        /// <summary>
        /// 验证列名称
        /// </summary>
        private bool ValidateColumnNames(DataTable dataTable, List<DataGridViewColumn> dgvCols)
        {
            bool result;
            // An imported sheet with no rows is rejected before any column comparison.
            if (dataTable.Rows.Count.Equals(0))
            {
                this.ErrString = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53754);
                result = false;
            }
            else
            {
                // Extra columns in the sheet are allowed; only a shortfall is an error. For
                // example, 5 sheet columns against 4 grid columns passes, but 3 against 4 fails.
                if (dataTable.Columns.Count < dgvCols.Count)
                {
                    this.ErrString = (jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53780) + dataTable.Columns.Count.ToString()) + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53806) + dgvCols.Count.ToString() + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53840);
                    result = false;
                }
                else
                {
                    var stringBuilder = new StringBuilder();
                    int columnIndex = 0;
                    var enumerator = dgvCols.GetEnumerator();
                    try
                    {
                        while (enumerator.MoveNext())
                        {
                            var current = enumerator.Current;
                            // Columns are matched by position, not by name. If the grid headers
                            // are A,B and the sheet headers are C,B, one line is written for
                            // column 1 and column 2 passes.
                            if (dataTable.Columns[columnIndex].ColumnName != current.HeaderText)
                            {
                                stringBuilder.AppendLine((((((((jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53910) + (columnIndex + 1)) + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53920)) + dataTable.Columns[columnIndex].ColumnName) + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53932)) + current.HeaderText) + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53944))));
                            }

                            columnIndex++;
                        }
                    }
                    finally
                    {
                        //用完后，释放资源
                        enumerator.Dispose();
                    }

                    if (stringBuilder.Length > 0)
                    {
                        // The closing line is appended only when at least one mismatch was found.
                        stringBuilder.AppendLine(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(53952));
                    }

                    // ErrString is overwritten even on success, so a passing check leaves it
                    // empty.
                    this.ErrString = stringBuilder.ToString();
                    if (!string.IsNullOrEmpty(this.ErrString))
                    {
                        result = false;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 验证列数据
        /// </summary>
        private bool ValidateColumnDatas(DataTable dataTable, List<DataGridViewColumn> dgvCols)
        {
            // Starts at 2 so that the first data row after the header row is reported as 2.
            int rowNumber = 2;
            var stringBuilder = new StringBuilder();
            var enumerator = dataTable.Rows.GetEnumerator();

            try
            {
                while (enumerator.MoveNext())
                {
                    var dataRow = (DataRow)enumerator.Current;
                    string err = string.Empty;
                    for (int i = 0; i < dgvCols.Count; i++)
                    {
                        // A column may be left blank only when its Tag is non-null and its string
                        // form equals the marker value. A null Tag makes the column required.
                        bool mayBeBlank = dgvCols[i].Tag != null && dgvCols[i].Tag.ToString().Equals(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11854));
                        if (!mayBeBlank)
                        {
                            // A DBNull cell becomes an empty string through ToString, so missing
                            // cells count as blank, and so do cells holding only whitespace.
                            if (dataRow[i].ToString().Trim().Equals(string.Empty))
                            {
                                if (err == string.Empty)
                                {
                                    // The row prefix is written once, when the row's first blank
                                    // required column is found. Every blank column then appends
                                    // its name.
                                    err = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(54012), rowNumber);
                                }

                                err += string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(54028), dataTable.Columns[i].ColumnName);
                            }
                        }
                    }

                    if (!err.Equals(string.Empty))
                    {
                        // Drops the trailing full-width comma left by the last appended column
                        // name, giving one line per faulty row.
                        stringBuilder.AppendLine(err.TrimEnd('，'));
                    }

                    rowNumber++;
                }
            }
            finally
            {
                //用完后，释放资源
                var disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            bool result;
            if (stringBuilder.Length > 0)
            {
                // ErrString is set only on failure. On success it keeps the empty value left by
                // ValidateColumnNames.
                this.ErrString = stringBuilder.ToString();
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }

        #endregion
    }
}

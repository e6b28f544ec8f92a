/*
 * Exports the rows and visible columns of a DataGridView to a file the user picks, either as an
 * Excel workbook built with MyXls or as comma-separated text. ToXlsOrCsv shows a save dialog and
 * picks the writer from the chosen extension. ToExcel splits rows across sheets of at most 50,000
 * data rows each, with headers in row 1. ToCsv writes one header line, then one line per grid row,
 * escaping each cell through StringFormat. Hidden columns are skipped in both formats, but in
 * Excel visible columns keep their grid position, so gaps can appear.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using org.in2bits.MyXls;
using System.Text;

namespace LuckyDraw
{
    public class Export
    {
        public bool ToXlsOrCsv(DataGridView dataSource)
        {
            SaveFileDialog saveFileDialog = null;

            string fileName_ext = "";

            saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel File|*.xls|csv File|*.csv";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.Title = "Export";
            saveFileDialog.FileName =
                DateTime.Now.ToString("yyyyMMddHHmmss");

            // A cancelled dialog also returns true, so callers cannot tell a cancel from a
            // finished export.
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return true;
            }

            fileName_ext = saveFileDialog.FileName.ToLower();
            if (fileName_ext.EndsWith(".xls"))
            {
                return ToExcel(dataSource, saveFileDialog.FileName);
            }
            // Any name not ending in .xls or .xlsx is written as CSV through the stream the dialog
            // opens; .xlsx names go to ToExcel just like .xls.
            if (!fileName_ext.EndsWith(".xlsx"))
            {
                return ToCsv(dataSource, saveFileDialog.OpenFile());
            }
            return ToExcel(dataSource, saveFileDialog.FileName);
        }

        public bool ToExcel(DataGridView dgv, string strFileName)
        {
            XlsDocument xls = new XlsDocument();

            int index = 50000;
            Worksheet sheet = null;

            // The sheet count is the row count divided by 50,000, rounded up; for example, 120,000
            // rows gives 3 sheets. An empty grid still gets one sheet for the headers.
            decimal pageMax = (decimal)dgv.Rows.Count / index;
            pageMax = Math.Ceiling(pageMax);
            if (pageMax == 0)
                pageMax = 1;

            int rowMin;

            for (int page = 1; page <= pageMax; page++)
            {
                sheet = xls.Workbook.Worksheets.Add("Sheet" + page.ToString());

                IEnumerator columnEnumerator = dgv.Columns.GetEnumerator();
                try
                {
                    while (columnEnumerator.MoveNext())
                    {
                        DataGridViewColumn dataGrid = (DataGridViewColumn)columnEnumerator.Current;
                        if (!dataGrid.Visible)
                            continue;

                        // MyXls cells are 1-based, so grid column 0 lands in sheet column 1.
                        sheet.Cells.Add(1, dataGrid.Index + 1, dataGrid.HeaderText);
                    }
                }
                finally
                {
                    IDisposable enumerator = columnEnumerator as IDisposable;
                    if (enumerator != null)
                    {
                        enumerator.Dispose();
                    }
                }

                for (int colIndex = 0; colIndex < dgv.Columns.Count; colIndex++)
                {
                    if (!dgv.Columns[colIndex].Visible)
                        continue;

                    ColumnInfo colLeft = new ColumnInfo(xls, sheet);

                    colLeft.ColumnIndexStart = (ushort)colIndex;

                    colLeft.ColumnIndexEnd = (ushort)(colIndex + 1);

                    // The grid's pixel width is scaled by 30; for example, a 100-pixel column gets
                    // width 3000.
                    colLeft.Width = (ushort)(dgv.Columns[colIndex].Width * 30);

                    sheet.AddColumnInfo(colLeft);
                }

                // With no rows, stop after the headers and widths, since the row loop below would
                // index a row that does not exist.
                if (dgv.Rows.Count == 0)
                    break;

                // rowMin is the absolute grid row, while rowIndex counts rows within this sheet
                // and is written at rowIndex + 2, below the header. Page 2 starts at grid row
                // 50,000 in sheet row 2.
                rowMin = (page - 1) * index;

                for (int rowIndex = 0; rowIndex < index; rowIndex++)
                {
                    for (int colIndex = 0; colIndex < dgv.Columns.Count; colIndex++)
                    {
                        if (!dgv.Columns[colIndex].Visible)
                            continue;

                        object data = dgv.Rows[rowMin].Cells[colIndex].Value;

                        // DBNull becomes an empty cell, and Color values are stored as their
                        // string form.
                        if (data == DBNull.Value)
                        {
                            data = null;
                        }
                        else if (dgv.Columns[colIndex].ValueType == typeof(Color) && data != null)
                        {
                            data = data.ToString();
                        }

                        sheet.Cells.Add(rowIndex + 2, colIndex + 1, data);
                    }

                    rowMin++;
                    // Ends the last sheet early once the final grid row is written; with 120,000
                    // rows, page 3 stops after 20,000 rows.
                    if (rowMin == dgv.Rows.Count)
                        break;
                }
            }

            xls.FileName = strFileName;
            xls.Save(true);
            return true;
        }

        public bool ToCsv(DataGridView dgv, Stream myStream)
        {

            StreamWriter sw = null;

            try
            {

                // Encoding.GetEncoding(0) gives the system's default ANSI code page.
                sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
                string strHeader = "";
                for (int i = 0; i < dgv.ColumnCount; i++)
                {
                    if (!dgv.Columns[i].Visible)
                        continue;

                    strHeader += dgv.Columns[i].HeaderText + ",";
                }
                sw.WriteLine(strHeader.TrimEnd(','));

                string stringRowValue;
                for (int rowIdx = 0; rowIdx < dgv.Rows.Count; rowIdx++)
                {
                    stringRowValue = "";
                    for (int colIdx = 0; colIdx < dgv.Columns.Count; colIdx++)
                    {
                        if (!dgv.Columns[colIdx].Visible)
                            continue;

                        stringRowValue += StringFormat(dgv.Rows[rowIdx].Cells[colIdx].Value) + ",";
                    }

                    sw.WriteLine(stringRowValue.TrimEnd(','));
                }

                sw.Close();
                myStream.Close();

            }
            catch(Exception e)
            {
                // On failure the writer is disposed and the exception is rethrown to the caller.
                if(sw!=null)
                    sw.Dispose();
                throw e;
            }
            return true;
        }

        private string StringFormat(Object value)
        {
            string str;

            // A null cell becomes an empty field between commas.
            if (value == null)
                return string.Empty;

            str = value.ToString();
            // Embedded quotes are doubled first, then any value holding a comma or quote is
            // wrapped in quotes; for example, a"b,c becomes "a""b,c".
            if (str.IndexOf('"') >= 0)
                str = str.Replace("\"", "\"\"");

            if (str.IndexOf(',') >= 0 || str.IndexOf('"') >= 0)
                str = "\"" + str + "\"";

            return str;
        }

    }
}

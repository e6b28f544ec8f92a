using System.Collections.Generic;
using System.Data;
using System.IO;

namespace LuckyDraw.XlsReader
{
    /// <summary>
    /// Reads a workbook through the reader that fits its extension: .xls and .xlsx go to
    /// MyXlsReader (its MyXls stand-in reads both through NPOI, so no OleDb driver is needed),
    /// any other file to OleDbReader.
    /// </summary>
    public class MainReader
    {
        public static string NoDataRowErrorString = "没有数据行！";

        private IExcel reader;

        public MainReader(string filePath)
        {
            string ext = Path.GetExtension(filePath).ToLower();
            if (ext == ".xls" || ext == ".xlsx")
            {
                reader = new MyXlsReader(filePath);
            }
            else
            {
                reader = new OleDbReader(filePath);
            }
        }

        public string ErrString
        {
            get { return reader.ErrString; }
        }

        public bool Open()
        {
            return reader.Open();
        }

        public List<string> GetSheetNames()
        {
            return reader.GetSheetNames();
        }

        public DataTable ImportData(string sheetName)
        {
            return reader.ImportData(sheetName);
        }

        /// <summary>
        /// Opens the file and reads the sheet at this position (from 0); null when the file can't
        /// be opened or the sheet has no rows, with the reason in ErrString.
        /// </summary>
        public DataTable ImportData(int sheetIndex)
        {
            if (!reader.Open())
            {
                return null;
            }
            return reader.ImportData(reader.GetSheetNames()[sheetIndex]);
        }

        /// <summary>
        /// The first row's texts become the column names, and the row is removed.
        /// </summary>
        public void FirstRowAsColumnTitle(DataTable table)
        {
            for (int i = 0; i < table.Columns.Count; i++)
            {
                table.Columns[i].ColumnName = table.Rows[0][i].ToString();
            }
            table.Rows.RemoveAt(0);
        }
    }
}

/*
 * Two readers behind the same IExcel interface turn spreadsheet sheets into DataTables:
 * MyXlsReader parses the workbook in memory with MyXls, and OleDbReader queries it through an OLE
 * DB Excel provider. For both, Open must succeed before GetSheetNames or ImportData, because Open
 * creates the workbook or connection those methods use. Open and ImportData report expected
 * failures by returning false or null and leaving a message in ErrString.
 */
using System;
using System.Collections.Generic;

using System.Data.OleDb;
using System.Data;
using org.in2bits.MyXls;

namespace  LuckyDraw.XlsReader
{
    public class MyXlsReader : IExcel
    {
        #region 私有变量
        /// <summary>
        /// Set only by Open; until then GetSheetNames and ImportData have no workbook to read.
        /// </summary>
        private Workbook xlsWorkbook = null;
        private string excelpath = null;
        /// <summary>
        /// Cleared by the constructor and overwritten on failure, but never reset after a later
        /// success.
        /// </summary>
        private string strErr = string.Empty;
        #endregion

        #region IExcel 成员
        public MyXlsReader(string filePath)
        {
            this.strErr = string.Empty;
            this.excelpath = filePath;
        }
        public List<string> GetSheetNames()
        {
            List<string> sheetNameArray = new List<string>();

            for (int i = 0; i < xlsWorkbook.Worksheets.Count; i++)
            {
                sheetNameArray.Add(xlsWorkbook.Worksheets[i].Name);
            }

            return sheetNameArray;
        }

        /**
        * 方法: ImportData(string paraSheetName)
        * 功能: 根据工作表的名字, 获取里面的数据
        * 
        **/
        public DataTable ImportData(string sheetName)
        {
            Worksheet xlsSheet = null;
            UInt32 intMaxRow;
            UInt16 i;
            UInt16 j;
            DataTable tabelResult = null;
            UInt32 intValidColumnNum = 0; //最大列数

            DataRow rowTemp = null;
            UInt16 intRowIndex = 1;

            // The sheet is looked up by name, so the name should come from GetSheetNames.
            xlsSheet = xlsWorkbook.Worksheets[sheetName];
            // A sheet with no rows yields null plus the shared no-data message instead of an empty
            // table.
            if (xlsSheet.Rows.Count == 0)
            {
                strErr = MainReader.NoDataRowErrorString;
                return null;
            }

            // Starting at 1 guarantees at least one column. Width comes only from rows 1 to 20, so
            // if those rows reach column 3 and row 30 has 5 cells, columns 4 and 5 of row 30 are
            // dropped.
            intValidColumnNum = 1;
            intMaxRow = xlsSheet.Rows.MaxRow;

            //只在前20行中查找最大列数
            for (i = 1; i <= 20; i++)
            {
                if (i > intMaxRow)
                {
                    break;
                }

                if (xlsSheet.Rows.RowExists(i) == false)
                {
                    continue;
                }

                if (intValidColumnNum < xlsSheet.Rows[i].MaxCellCol)
                {
                    intValidColumnNum = xlsSheet.Rows[i].MaxCellCol;
                }
            }

            tabelResult = new DataTable();
            for (j = 1; j <= intValidColumnNum; j++)
            {
                // Columns are named Column1, Column2 and so on, and no header row is consumed, so
                // the sheet's first row becomes ordinary data.
                tabelResult.Columns.Add(string.Format("Column{0}", j));
            }

            // Missing sheet rows are skipped rather than added blank, so table row positions can
            // differ from sheet row numbers.
            for (i = 1; i <= intMaxRow; i++)
            {
                if (xlsSheet.Rows.RowExists(i) == false)
                {
                    continue;
                }

                intRowIndex = 1;
                rowTemp = tabelResult.NewRow();
                for (j = 1; j <= intValidColumnNum; j++)
                {
                    if (xlsSheet.Rows[i].CellExists(j) == false)
                    {
                        continue;
                    }

                    if (xlsSheet.Rows[i].GetCell(intRowIndex).Value != null)
                    {
                        rowTemp[j - 1] = xlsSheet.Rows[i].GetCell(intRowIndex).Value;
                    }
                    intRowIndex++;
                }

                tabelResult.Rows.Add(rowTemp);
            }
            return tabelResult;
        }
        /// <summary>
        /// The whole file is loaded here; any exception becomes false with the exception message
        /// appended to the error text.
        /// </summary>
        public bool Open()
        {
            XlsDocument xlsDocument = null;

            try
            {
                xlsDocument = new XlsDocument(excelpath);
            }
            catch (Exception ex)
            {
                strErr = "文件被占用或不存在" + ex.Message;
                return false;
            }
            if (xlsDocument == null)
            {
                strErr = "文件被占用或不存在";
                return false;
            }


            xlsWorkbook = xlsDocument.Workbook;
            return true;
        }
        /// <summary>
        /// Nothing is held open after Open, so there is nothing to release.
        /// </summary>
        public void Close()
        {
        }
        public string FilePath
        {
            get { return excelpath; }
            set { excelpath = value; }
        }
        public string ErrString
        {
            get { return strErr; }
            set { strErr = value; }
        }
        #endregion
    }

    public class OleDbReader : IExcel
    {
        #region 私有变量
        /// <summary>
        /// Built by Open and reused by ImportData, whose adapter opens and closes its own
        /// connection from it.
        /// </summary>
        private string strCon = null;
        /// <summary>
        /// Used by GetSheetNames, which opens and closes it around each schema query.
        /// </summary>
        private OleDbConnection cnn = null;
        private string excelpath = null;
        private string strErr = string.Empty;
        #endregion

        #region IExcel 成员
        public OleDbReader(string filePath)
        {
            this.strErr = string.Empty;
            this.excelpath = filePath;
        }

        public List<string> GetSheetNames()
        {
            List<string> sheetNameArray = new List<string>();

            cnn.Open();
            DataTable sheets = cnn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            for (int i = 0; i < sheets.Rows.Count; i++)
            {
                // Table names carry a trailing dollar sign, e.g. "Sheet1$" becomes "Sheet1", which
                // ImportData appends again when querying.
                sheetNameArray.Add(sheets.Rows[i]["TABLE_NAME"].ToString().Trim().TrimEnd('$'));
            }
            cnn.Close();
            return sheetNameArray;
        }

        /**
        * 方法: ImportData(string paraSheetName)
        * 功能: 根据工作表的名字, 获取里面的数据; 不包括列标题
        * 
        **/
        public DataTable ImportData(string sheetName)
        {
            DataTable data;
            // Removing "]" keeps the name from closing the bracketed table name early; null
            // becomes an empty name.
            string safeSheetName = (sheetName ?? string.Empty).Replace("]", string.Empty);
            string strCmd = "SELECT * FROM [" + safeSheetName + "$]";
            data = new DataTable();
            OleDbDataAdapter cmd = new OleDbDataAdapter(strCmd, strCon);
            cmd.Fill(data);


            string str;
            // A result of one row and one column whose only value is blank is treated as an empty
            // sheet.
            if (data.Rows.Count == 1 && data.Columns.Count == 1)
            {
                str = (data.Rows[0][0]).ToString().Trim();
                if (str == "")
                {
                    strErr = MainReader.NoDataRowErrorString;
                    return null;
                }
            }

            return data;
        }
        public bool Open()
        {
            try
            {
                // The extension test is case-insensitive; ".xlsx" uses the ACE 12.0 provider, and
                // any other path, including ".xls", uses Jet 4.0.
                if (this.excelpath.ToLower().EndsWith(".xlsx"))
                {

                    strCon = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + this.excelpath + ";Extended Properties=Excel 12.0";
                }
                else
                {
                    strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.excelpath + ";Extended Properties=Excel 8.0";

                }

                // Mono has no OleDb: its OleDbConnection throws, and then throws again from its
                // finalizer, which ends the program, so none is made there.
                if (Type.GetType("Mono.Runtime") != null)
                {
                    throw new PlatformNotSupportedException();
                }
                cnn = new OleDbConnection(strCon);
                // Opening and closing at once only checks that the file can be reached; the
                // connection is not kept open.
                cnn.Open();
                cnn.Close();
            }
            catch (Exception ex)
            {
                strErr = "文件被占用或不存在" + ex.Message;
                return false;
            }

            return true;
        }

        public void Close()
        {
            cnn.Close();
        }

        public string FilePath
        {
            get { return excelpath; }
            set { excelpath = value; }
        }
        public string ErrString
        {
            get { return strErr; }
            set { strErr = value; }
        }
        #endregion

    }
}

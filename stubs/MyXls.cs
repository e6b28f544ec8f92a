// Stand-in for the outside library org.in2bits.MyXls (not served by any registry): the members
// the program calls (Export.cs writes, XlsReader/MyXlsReader reads), reading and writing .xls
// through NPOI. Rows, columns and cells are numbered from 1 as in MyXls. NPOI also reads .xlsx,
// so XlsDocument(fileName) opens both.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace org.in2bits.MyXls
{
    public class XlsDocument
    {
        private readonly IWorkbook book;

        public Workbook Workbook;

        public string FileName;

        /// <summary>
        /// A new, empty workbook.
        /// </summary>
        public XlsDocument()
        {
            book = new HSSFWorkbook();
            Workbook = new Workbook(book);
        }

        /// <summary>
        /// Reads the workbook in the file.
        /// </summary>
        public XlsDocument(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                book = WorkbookFactory.Create(stream);
            }
            Workbook = new Workbook(book);
            FileName = fileName;
        }

        /// <summary>
        /// Writes the workbook to FileName; an existing file is replaced only when overwrite is true.
        /// </summary>
        public void Save(bool overwrite)
        {
            using (FileStream stream = new FileStream(FileName, overwrite ? FileMode.Create : FileMode.CreateNew))
            {
                book.Write(stream);
            }
        }
    }

    public class Workbook
    {
        public Worksheets Worksheets;

        internal Workbook(IWorkbook book)
        {
            Worksheets = new Worksheets(book);
        }
    }

    public class Worksheets
    {
        private readonly IWorkbook book;

        internal Worksheets(IWorkbook book)
        {
            this.book = book;
        }

        public int Count
        {
            get { return book.NumberOfSheets; }
        }

        /// <summary>
        /// The sheet at this position, counted from 0.
        /// </summary>
        public Worksheet this[int index]
        {
            get { return new Worksheet(book.GetSheetAt(index)); }
        }

        public Worksheet this[string name]
        {
            get { return new Worksheet(book.GetSheet(name)); }
        }

        public Worksheet Add(string name)
        {
            return new Worksheet(book.CreateSheet(name));
        }
    }

    public class Worksheet
    {
        private readonly ISheet sheet;

        public Cells Cells;

        public Rows Rows;

        internal Worksheet(ISheet sheet)
        {
            this.sheet = sheet;
            Cells = new Cells(sheet);
            Rows = new Rows(sheet);
        }

        public string Name
        {
            get { return sheet.SheetName; }
        }

        /// <summary>
        /// Sets the width of the columns ColumnIndexStart to ColumnIndexEnd (from 0, inclusive).
        /// </summary>
        public void AddColumnInfo(ColumnInfo columnInfo)
        {
            // The file format holds at most 255 characters (255 * 256 units) per column.
            int width = Math.Min((int)columnInfo.Width, 255 * 256);
            for (int col = columnInfo.ColumnIndexStart; col <= columnInfo.ColumnIndexEnd; col++)
            {
                sheet.SetColumnWidth(col, width);
            }
        }
    }

    public class ColumnInfo
    {
        public ushort ColumnIndexStart;

        public ushort ColumnIndexEnd;

        /// <summary>
        /// In 1/256 of a character.
        /// </summary>
        public ushort Width;

        public ColumnInfo(XlsDocument doc, Worksheet sheet)
        {
        }
    }

    public class Cells
    {
        private readonly ISheet sheet;

        internal Cells(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// Writes the value into the cell at this row and column; a null value leaves it empty.
        /// </summary>
        public void Add(int row, int col, object value)
        {
            IRow sheetRow = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = sheetRow.CreateCell(col - 1);
            if (value == null)
            {
                return;
            }
            if (value is string)
            {
                cell.SetCellValue((string)value);
            }
            else if (value is bool)
            {
                cell.SetCellValue((bool)value);
            }
            else if (value is DateTime)
            {
                cell.SetCellValue((DateTime)value);
            }
            else if (value is byte || value is sbyte || value is short || value is ushort || value is int || value is uint
                || value is long || value is ulong || value is float || value is double || value is decimal)
            {
                cell.SetCellValue(Convert.ToDouble(value));
            }
            else
            {
                cell.SetCellValue(value.ToString());
            }
        }
    }

    public class Rows
    {
        private readonly ISheet sheet;

        internal Rows(ISheet sheet)
        {
            this.sheet = sheet;
        }

        /// <summary>
        /// The number of rows that exist.
        /// </summary>
        public int Count
        {
            get { return sheet.PhysicalNumberOfRows; }
        }

        /// <summary>
        /// The number of the last row.
        /// </summary>
        public ushort MaxRow
        {
            get { return (ushort)(sheet.LastRowNum + 1); }
        }

        public bool RowExists(ushort rowNumber)
        {
            return sheet.GetRow(rowNumber - 1) != null;
        }

        public Row this[ushort rowNumber]
        {
            get { return new Row(sheet.GetRow(rowNumber - 1)); }
        }
    }

    public class Row
    {
        private readonly IRow row;

        internal Row(IRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// The number of the last column that holds a cell.
        /// </summary>
        public ushort MaxCellCol
        {
            get { return (ushort)Math.Max(0, (int)row.LastCellNum); }
        }

        public bool CellExists(ushort col)
        {
            return row.GetCell(col - 1) != null;
        }

        /// <summary>
        /// The n-th cell that exists in the row, counted from 1.
        /// </summary>
        public Cell GetCell(ushort n)
        {
            return new Cell(row.Cells[n - 1]);
        }
    }

    public class Cell
    {
        private readonly ICell cell;

        internal Cell(ICell cell)
        {
            this.cell = cell;
        }

        /// <summary>
        /// The text, number, truth value or date in the cell (a formula gives its last result);
        /// null when it is blank.
        /// </summary>
        public object Value
        {
            get { return ValueOf(cell.CellType); }
        }

        private object ValueOf(CellType type)
        {
            switch (type)
            {
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue;
                    }
                    return cell.NumericCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Formula:
                    return ValueOf(cell.CachedFormulaResultType);
                default:
                    return null;
            }
        }
    }
}

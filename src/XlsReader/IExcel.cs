/*
 * Describes a spreadsheet reader: path and error properties, sheet listing, per-sheet DataTable
 * import, and Open and Close.
 */
using System.Collections.Generic;
using System.Data;

namespace LuckyDraw.XlsReader
{
    public interface IExcel
    {
        string FilePath { get; set; }

        string ErrString { get; set; }

        List<string> GetSheetNames();

        DataTable ImportData(string sheetName);

        bool Open();

        void Close();
    }
}

/*
 * Holds one row's cells in order, with a flag that marks title rows.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LuckyDraw.Model
{
    public class RowInfo
    {
        public bool IsTitle;
        public List<CellInfo> Cells;

        public RowInfo()
        {
            Cells = new List<CellInfo>();
        }
    }
}

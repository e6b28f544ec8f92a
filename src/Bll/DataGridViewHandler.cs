/*
 * Reads a WinForms DataGridView whose rows are bound to DataRowView items. One helper picks the
 * columns to show, and the others read the DBTableCfg.MP2val value of the selected rows, one row
 * or all rows as an int. Each value is read as a string and parsed with int.Parse, so every bound
 * value must be a whole number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace LuckyDraw.Bll
{
    public class DataGridViewHandler
    {
        public static List<DataGridViewColumn> GetVisibleColumns(DataGridView dgv)
        {
            List<DataGridViewColumn> result = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in dgv.Columns)
            {
                // A column tagged "onlyimport" is skipped even if it is visible, while untagged
                // columns go on to the visibility check.
                if (c.Tag == null || !c.Tag.ToString().Equals("onlyimport"))
                {
                    // A visible column with zero width is dropped too.
                    if (c.Visible && c.Width > 0)
                    {
                        result.Add(c);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 取得主键ID(选中行的)
        /// </summary>
        public static List<int> GetSelectedRowID(DataGridView dgv)
        {
            List<int> selectedRowId = new List<int>();
            // With no selected rows, the list comes back empty.
            if (dgv.SelectedRows.Count > 0)
            {
                foreach (DataGridViewRow dr in dgv.SelectedRows)
                {
                    DataRowView drv = dr.DataBoundItem as DataRowView;
                    selectedRowId.Add(int.Parse(drv[DBTableCfg.MP2val].ToString()));
                }
            }
            return selectedRowId;
        }

        /// <summary>
        /// 取得某行的主键ID
        /// </summary>
        public static int GetSelectedRowID(DataGridView dgv,int rowIndex)
        {
            // The rowIndex must be a valid index into dgv.Rows.
            DataRowView drv = dgv.Rows[rowIndex].DataBoundItem as DataRowView;
            int id = int.Parse(drv[DBTableCfg.MP2val].ToString());
            return id;
        }

        /// <summary>
        /// 取得所有行的主键ID
        /// </summary>
        public static List<int> GetAllRowID(DataGridView dgv)
        {
            List<int> selectedRowId = new List<int>();
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                DataRowView drv = dr.DataBoundItem as DataRowView;
                selectedRowId.Add(int.Parse(drv[DBTableCfg.MP2val].ToString()));
            }
            return selectedRowId;
        }
    }
}

/*
 * Adapts WinForms, ADO.NET and app data objects to callers that hold them as plain object
 * references, returning results as object or simple values. Each helper casts its arguments to one
 * concrete type and performs exactly one property access, indexer or method call. A wrong runtime
 * type raises InvalidCastException at the cast. A null argument passes the cast and then fails at
 * the member access. Several helpers are meant to be chained: one returns a collection or
 * enumerator that another then reads. Apart from the form itself, the helpers keep no state of
 * their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using System.Drawing;

namespace LuckyDraw 
{
    /// <summary>
    /// 中奖名单
    /// </summary>
    public partial class frmWinner : Form
    {
        /// <summary>
        /// Switching VirtualMode on makes the grid ask for cell values through its CellValueNeeded
        /// event instead of storing them.
        /// </summary>
        internal static void SetGridVirtualMode(object grid, bool value)
        {
            ((DataGridView)grid).VirtualMode = value;
        }

        internal static void SetControlVisible(object control, bool value)
        {
            ((Control)control).Visible = value;
        }

        internal static void SetBandVisible(object band, bool value)
        {
            ((DataGridViewBand)band).Visible = value;
        }

        /// <summary>
        /// The result is returned as object, so the caller must cast it back before using it as the
        /// prize data type.
        /// </summary>
        internal static object FetchLastWinPrize(object prize)
        {
            return ((Prize)prize).GetLastWinPrize();
        }

        internal static void SetAutoGenerateColumns(object grid, bool value)
        {
            ((DataGridView)grid).AutoGenerateColumns = value;
        }

        /// <summary>
        /// Reads the committed Checked state; for a three-state box the Indeterminate state also
        /// reports true.
        /// </summary>
        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// A null argument throws NullReferenceException at Trim; for example " abc " becomes
        /// "abc".
        /// </summary>
        internal static object TrimText(object text)
        {
            return ((String)text).Trim();
        }

        /// <summary>
        /// Returns whatever Common.RemoveSqlKey produces for the string; only the cast to String
        /// happens here.
        /// </summary>
        internal static object RemoveSqlKeyword(object text)
        {
            return Common.RemoveSqlKey((String)text);
        }

        /// <summary>
        /// The DataRowCollection returned here derives from InternalDataCollectionBase, so it can
        /// go straight into GetCollectionCount or GetDataCollectionEnumerator.
        /// </summary>
        internal static object GetTableRows(object table)
        {
            return ((DataTable)table).Rows;
        }

        /// <summary>
        /// Accepts any ADO.NET collection deriving from InternalDataCollectionBase, such as table
        /// rows; an empty table gives 0.
        /// </summary>
        internal static int GetCollectionCount(object collection)
        {
            return ((InternalDataCollectionBase)collection).Count;
        }

        internal static void SetControlEnabled(object control, bool value)
        {
            ((Control)control).Enabled = value;
        }

        /// <summary>
        /// ToolStripItem is not a Control, so menu and toolbar items need this helper rather than
        /// SetControlEnabled.
        /// </summary>
        internal static void SetToolStripItemEnabled(object item, bool value)
        {
            ((ToolStripItem)item).Enabled = value;
        }

        /// <summary>
        /// Assigning null clears the bound data. With AutoGenerateColumns set false beforehand,
        /// only the designer-defined columns are kept.
        /// </summary>
        internal static void SetGridDataSource(object grid, object dataSource)
        {
            ((DataGridView)grid).DataSource = dataSource;
        }

        /// <summary>
        /// String.Format substitutes arg for {0}: "{0} rows" with 5 gives "5 rows". A null format
        /// throws ArgumentNullException, and a placeholder such as {1} throws FormatException
        /// because only one argument is supplied.
        /// </summary>
        internal static object FormatText(object format, object arg)
        {
            return String.Format((String)format, arg);
        }

        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (String)text;
        }

        /// <summary>
        /// The column name is matched against DataGridViewColumn.Name, not the header text shown to
        /// the user.
        /// </summary>
        internal static object GetGridColumnByName(object columns, object name)
        {
            return ((DataGridViewColumnCollection)columns)[(String)name];
        }

        internal static object GetGridColumns(object grid)
        {
            return ((DataGridView)grid).Columns;
        }

        internal static void SetBandReadOnly(object band, bool value)
        {
            ((DataGridViewBand)band).ReadOnly = value;
        }

        /// <summary>
        /// Only the top-level message is returned; inner exceptions and the stack trace are
        /// dropped.
        /// </summary>
        internal static object GetExceptionMessage(object exception)
        {
            return ((Exception)exception).Message;
        }

        /// <summary>
        /// With the default single OK button, the dialog result is DialogResult.OK unless it is
        /// closed some other way.
        /// </summary>
        internal static DialogResult ShowMessage(object text)
        {
            return MessageBox.Show((String)text);
        }

        /// <summary>
        /// The index is the band's position within its grid; a band not yet added to a grid reports
        /// -1.
        /// </summary>
        internal static int GetBandIndex(object band)
        {
            return ((DataGridViewBand)band).Index;
        }

        /// <summary>
        /// Follows the non-generic enumerator protocol: call MoveNextItem and check that it returns
        /// true before reading GetEnumeratorCurrent.
        /// </summary>
        internal static object GetEnumeratorOf(object enumerable)
        {
            return ((System.Collections.IEnumerable)enumerable).GetEnumerator();
        }

        internal static object GetEnumeratorCurrent(object enumerator)
        {
            // Current is only meaningful after MoveNext has returned true; before the first move
            // or after the end it is undefined or throws.
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static object GetRowCells(object row)
        {
            return ((DataGridViewRow)row).Cells;
        }

        /// <summary>
        /// The index is the cell's column position in the row, which can differ from the column's
        /// display order.
        /// </summary>
        internal static object GetCellAt(object cells, int index)
        {
            return ((DataGridViewCellCollection)cells)[index];
        }

        /// <summary>
        /// EditedFormattedValue includes an edit not yet committed. A check box being clicked
        /// therefore already reports its new state here, while Value still holds the old one.
        /// </summary>
        internal static object GetEditedCellValue(object cell)
        {
            return ((DataGridViewCell)cell).EditedFormattedValue;
        }

        /// <summary>
        /// Boolean.Parse ignores case and surrounding whitespace, so " true " parses to true. "1"
        /// or "yes" throws FormatException, and null throws ArgumentNullException.
        /// </summary>
        internal static bool ParseBool(object text)
        {
            return Boolean.Parse((String)text);
        }

        /// <summary>
        /// Changing the returned style object affects every cell in the band that does not override
        /// the property itself.
        /// </summary>
        internal static object GetBandDefaultCellStyle(object band)
        {
            return ((DataGridViewBand)band).DefaultCellStyle;
        }

        internal static Color GetSilverColor()
        {
            return Color.Silver;
        }

        /// <summary>
        /// Meant for a style object such as the one GetBandDefaultCellStyle returns; the colour
        /// setters below supply the values.
        /// </summary>
        internal static void SetCellStyleForeColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).ForeColor = color;
        }

        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        /// <summary>
        /// Returns false once the collection is exhausted; an empty collection returns false on the
        /// first call.
        /// </summary>
        internal static bool MoveNextItem(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }

        internal static object FetchPrizeItems(object prize)
        {
            return ((Prize)prize).GetPrizeItems();
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        /// <summary>
        /// The return value is the zero-based position of the new item; in an unsorted list it is
        /// the last index.
        /// </summary>
        internal static int AddComboItem(object items, object item)
        {
            return ((ComboBox.ObjectCollection)items).Add(item);
        }

        /// <summary>
        /// DataRow's string indexer throws ArgumentException when the table has no column by that
        /// name; a database null comes back as DBNull.Value, not null.
        /// </summary>
        internal static object GetRowValueByName(object row, object columnName)
        {
            return ((DataRow)row)[(String)columnName];
        }

        /// <summary>
        /// Releases the object's resources through IDisposable; the object should not be used after
        /// this call.
        /// </summary>
        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        internal static object GetPrizeInfoItem(object prizeInfo)
        {
            return ((PrizeInfo)prizeInfo).PrizeItem;
        }

        /// <summary>
        /// A count of 0 means the list is empty, so index 0 is then the only valid position for
        /// InsertComboItem.
        /// </summary>
        internal static int GetComboItemCount(object items)
        {
            return ((ComboBox.ObjectCollection)items).Count;
        }

        internal static object FetchPrizeNames(object prize, object prizeItem)
        {
            return ((Prize)prize).GetPrizeNames((String)prizeItem);
        }

        /// <summary>
        /// Index 0 puts the item at the top and shifts the others down; an index greater than the
        /// count throws ArgumentOutOfRangeException.
        /// </summary>
        internal static void InsertComboItem(object items, int index, object item)
        {
            ((ComboBox.ObjectCollection)items).Insert(index, item);
        }

        /// <summary>
        /// -1 clears the selection; any other value outside the item range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void SetListSelectedIndex(object listControl, int index)
        {
            ((ListControl)listControl).SelectedIndex = index;
        }

        internal static void ClearComboItems(object items)
        {
            ((ComboBox.ObjectCollection)items).Clear();
        }

        /// <summary>
        /// Pairs with MoveNextItem and GetEnumeratorCurrent to walk the rows returned by
        /// GetTableRows.
        /// </summary>
        internal static object GetDataCollectionEnumerator(object collection)
        {
            return ((InternalDataCollectionBase)collection).GetEnumerator();
        }

        /// <summary>
        /// Reads by column ordinal; an index outside the table's columns throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static object GetRowValueAt(object row, int index)
        {
            return ((DataRow)row)[index];
        }

        internal static int GetPrizeBatchIndex(object prizeInfo)
        {
            return ((PrizeInfo)prizeInfo).BatchIndex;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (String)text;
        }

        /// <summary>
        /// RowBounds spans the whole row, row header included, so text drawn inside it can sit in
        /// the header area.
        /// </summary>
        internal static Rectangle GetPostPaintRowBounds(object args)
        {
            return ((DataGridViewRowPostPaintEventArgs)args).RowBounds;
        }

        /// <summary>
        /// The Graphics object implements IDeviceContext, so it can be passed straight to
        /// DrawRowText as the device context.
        /// </summary>
        internal static object GetPostPaintGraphics(object args)
        {
            return ((DataGridViewRowPostPaintEventArgs)args).Graphics;
        }

        /// <summary>
        /// The row index is zero-based, so a displayed row number is usually this value plus one.
        /// </summary>
        internal static int GetPostPaintRowIndex(object args)
        {
            return ((DataGridViewRowPostPaintEventArgs)args).RowIndex;
        }

        internal static object GetRowHeadersCellStyle(object grid)
        {
            return ((DataGridView)grid).RowHeadersDefaultCellStyle;
        }

        internal static Color GetCellStyleForeColor(object style)
        {
            return ((DataGridViewCellStyle)style).ForeColor;
        }

        /// <summary>
        /// TextRenderer draws with GDI; the flags control alignment inside bounds, such as centring
        /// a row number in the header cell.
        /// </summary>
        internal static void DrawRowText(object deviceContext, object text, object font, Rectangle bounds, Color foreColor, TextFormatFlags flags)
        {
            TextRenderer.DrawText((System.Drawing.IDeviceContext)deviceContext, (String)text, (System.Drawing.Font)font, bounds, foreColor, flags);
        }

        /// <summary>
        /// Returns whatever the export's ToXlsOrCsv call returns for the grid; nothing else is
        /// checked here.
        /// </summary>
        internal static bool ExportGridToFile(object export, object grid)
        {
            return ((Export)export).ToXlsOrCsv((DataGridView)grid);
        }

        /// <summary>
        /// String.Concat treats null as empty, so "Winner" joined with null gives "Winner".
        /// </summary>
        internal static object ConcatText(object first, object second)
        {
            return String.Concat((String)first, (String)second);
        }

        internal static int GetBaseCollectionCount(object collection)
        {
            return ((BaseCollection)collection).Count;
        }

        /// <summary>
        /// DataGridViewSelectedRowCollection derives from BaseCollection, so its count and
        /// enumerator come from GetBaseCollectionCount and GetBaseCollectionEnumerator. The rows
        /// appear in selection order, not grid order.
        /// </summary>
        internal static object GetSelectedGridRows(object grid)
        {
            return ((DataGridView)grid).SelectedRows;
        }

        internal static object GetBaseCollectionEnumerator(object collection)
        {
            return ((BaseCollection)collection).GetEnumerator();
        }

        internal static object GetCellByName(object cells, object columnName)
        {
            return ((DataGridViewCellCollection)cells)[(String)columnName];
        }

        /// <summary>
        /// RowIndex is -1 when the event comes from the column header row.
        /// </summary>
        internal static int GetCellEventRowIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).RowIndex;
        }

        /// <summary>
        /// ColumnIndex is -1 when the event comes from the row header column.
        /// </summary>
        internal static int GetCellEventColumnIndex(object args)
        {
            return ((DataGridViewCellEventArgs)args).ColumnIndex;
        }

        internal static object GetGridColumnAt(object columns, int index)
        {
            return ((DataGridViewColumnCollection)columns)[index];
        }

        internal static object GetGridColumnName(object column)
        {
            return ((DataGridViewColumn)column).Name;
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so "Name" and "name" differ. A null first
        /// argument throws, while a null second argument gives false.
        /// </summary>
        internal static bool TextEquals(object first, object second)
        {
            return ((String)first).Equals((String)second);
        }

        internal static object GetGridRows(object grid)
        {
            return ((DataGridView)grid).Rows;
        }

        /// <summary>
        /// Forwards the grid and row index to DataGridViewHandler.GetSelectedRowID; only the casts
        /// happen here.
        /// </summary>
        internal static int GetSelectedRowId(object grid, int rowIndex)
        {
            return DataGridViewHandler.GetSelectedRowID((DataGridView)grid, rowIndex);
        }

        /// <summary>
        /// Passing the form as owner keeps the dialog modal to that window; the returned
        /// DialogResult shows which of the chosen buttons was pressed.
        /// </summary>
        internal static DialogResult ShowMessageWithOwner(object owner, object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((IWin32Window)owner, (String)text, (String)caption, buttons, icon);
        }

        internal static object GetGridRowAt(object rows, int index)
        {
            return ((DataGridViewRowCollection)rows)[index];
        }

        internal static void SetCellValue(object cell, object value)
        {
            ((DataGridViewCell)cell).Value = value;
        }

        /// <summary>
        /// Commits the current cell edit; the result is false if the edit could not be committed,
        /// for example when validation cancels it.
        /// </summary>
        internal static bool EndGridEdit(object grid)
        {
            return ((DataGridView)grid).EndEdit();
        }

        internal static DialogResult ShowMessageWithCaption(object owner, object text, object caption)
        {
            return MessageBox.Show((IWin32Window)owner, (String)text, (String)caption);
        }

        internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((String)text, (String)caption, buttons, icon);
        }

        internal static bool IsControlFocused(object control)
        {
            return ((Control)control).Focused;
        }

        /// <summary>
        /// KeyCode carries the key without modifiers. For Ctrl+Shift+D it is Keys.D, while
        /// IsCtrlKeyDown and IsShiftKeyDown both report true.
        /// </summary>
        internal static Keys GetPressedKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        internal static int FetchWinnerTotal(object persons)
        {
            return ((Persons)persons).GetWinnerTotal();
        }

        /// <summary>
        /// Forwards to CancelWinners on the persons object; nothing is confirmed or refreshed here.
        /// </summary>
        internal static void CancelWinnersAction(object persons)
        {
            ((Persons)persons).CancelWinners();
        }

        internal static bool IsCtrlKeyDown(object args)
        {
            return ((KeyEventArgs)args).Control;
        }

        internal static bool IsShiftKeyDown(object args)
        {
            return ((KeyEventArgs)args).Shift;
        }

        /// <summary>
        /// Calls DeleteAll on the win log with no confirmation, so any prompt has to come before
        /// this call.
        /// </summary>
        internal static void ClearWinLog(object winLog)
        {
            ((WinLog)winLog).DeleteAll();
        }

        internal static object GetConfigShortKey(object config)
        {
            return ((ConfigInfo)config).ShortKey;
        }

        /// <summary>
        /// Returns a Keys value from the shortcut settings, which can be compared with a key
        /// event's KeyCode.
        /// </summary>
        internal static Keys GetAbstainPrizeKey(object shortKey)
        {
            return ((ShortKey)shortKey).AbstainPrize;
        }

        internal static void CloseForm(object form)
        {
            ((Form)form).Close();
        }

        internal static Keys GetWinnerListKey(object shortKey)
        {
            return ((ShortKey)shortKey).WinnerList;
        }

        internal static void ApplyGridDefaults(object grid)
        {
            DataGridViewStyler.Apply((DataGridView)grid);
        }

        internal static int GetGridRowCount(object rows)
        {
            return ((DataGridViewRowCollection)rows).Count;
        }

        internal static MouseButtons GetMouseButton(object args)
        {
            return ((MouseEventArgs)args).Button;
        }

        /// <summary>
        /// RowIndex is -1 when the mouse event comes from the column header row, so it must be
        /// checked before use as a row index.
        /// </summary>
        internal static int GetCellMouseRowIndex(object args)
        {
            return ((DataGridViewCellMouseEventArgs)args).RowIndex;
        }

        internal static int GetCellMouseColumnIndex(object args)
        {
            return ((DataGridViewCellMouseEventArgs)args).ColumnIndex;
        }

        internal static bool IsBandSelected(object band)
        {
            return ((DataGridViewBand)band).Selected;
        }

        /// <summary>
        /// Deselects every cell, row and column in the grid.
        /// </summary>
        internal static void ClearGridSelection(object grid)
        {
            ((DataGridView)grid).ClearSelection();
        }

        /// <summary>
        /// MousePosition is in screen coordinates, matching what ShowDropDownAt expects.
        /// </summary>
        internal static Point GetMousePosition()
        {
            return Control.MousePosition;
        }

        /// <summary>
        /// The drop-down opens at the given screen point, such as the one GetMousePosition returns.
        /// </summary>
        internal static void ShowDropDownAt(object dropDown, int x, int y)
        {
            ((ToolStripDropDown)dropDown).Show(x, y);
        }

        /// <summary>
        /// Calls the form's own Dispose(bool); passing true also releases the managed components
        /// the form holds.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((frmWinner)form).Dispose(disposing);
        }

        /// <summary>
        /// Layout suspensions nest, and layout stays suspended until a matching ResumeLayout is
        /// called.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Makes the same SuspendLayout call as SuspendControlLayout, with the same need for a
        /// matching ResumeLayout.
        /// </summary>
        internal static void SuspendLayoutScope(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetAllowUserAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        internal static void SetAllowUserDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        internal static void SetAllowUserResizeRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeRows = value;
        }

        internal static Color GetLightCyanColor()
        {
            return Color.LightCyan;
        }

        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        /// <summary>
        /// Automatic row sizing makes the grid measure cell contents, which can be slow on large
        /// grids.
        /// </summary>
        internal static void SetAutoSizeRowsMode(object grid, DataGridViewAutoSizeRowsMode mode)
        {
            ((DataGridView)grid).AutoSizeRowsMode = mode;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetGridBackgroundColor(object grid, Color color)
        {
            ((DataGridView)grid).BackgroundColor = color;
        }

        /// <summary>
        /// Sets where content sits inside each cell covered by this style, for example MiddleCenter
        /// to centre it.
        /// </summary>
        internal static void SetCellStyleAlignment(object style, DataGridViewContentAlignment alignment)
        {
            ((DataGridViewCellStyle)style).Alignment = alignment;
        }

        /// <summary>
        /// Returns the current system colour for control surfaces, which follows the user's theme
        /// rather than a fixed value.
        /// </summary>
        internal static Color GetControlSystemColor()
        {
            return SystemColors.Control;
        }

    }

}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;

using LuckyDraw.Bll;
using LuckyDraw.Model;
using System.Drawing.Drawing2D;
namespace LuckyDraw
{
    public partial class frmPerson : Form
    {

		/// <summary>
		/// SetStyle is protected on Control, so this wrapper works only because it sits inside
		/// frmPerson. The argument must be a frmPerson instance, or the cast throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlStyle (object b, ControlStyles e, bool g)
		{
			((frmPerson) b).SetStyle(e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnTrue ()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool ReturnFalse ()
		{
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIsPhotoDraw (object b)
		{
			return ((ConfigInfo) b).IsPhotoDraw;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked (object b, bool e)
		{
			((RadioButton) b).Checked = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible (object b, bool e)
		{
			((DataGridViewBand) b).Visible = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled (object b, bool e)
		{
			((Control) b).Enabled = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetDownloadEnabled (object b)
		{
			return ((DownloadPersonInfo) b).Enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible (object b, bool e)
		{
			((Control) b).Visible = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetRadioChecked (object b)
		{
			return ((RadioButton) b).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnWidth (object b)
		{
			return ((DataGridViewColumn) b).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth (object b, int e)
		{
			((DataGridViewColumn) b).Width = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns (object b)
		{
			return ((DataGridView) b).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandTag (object b, object e)
		{
			((DataGridViewBand) b).Tag = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnAt (object b, int e)
		{
			// Throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
			return ((DataGridViewColumnCollection) b)[e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl (object b)
		{
			return ((Control) b).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlWidth (object b)
		{
			return ((Control) b).Width;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString (object b)
		{
			// Throws on a null string. Trim removes only leading and trailing white space, never
			// inner spaces.
			return ((string) b).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPersonTotal (object b)
		{
			return ((Persons) b).GetPersonTotal();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetControlVisible (object b)
		{
			return ((Control) b).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText (object b)
		{
			return ((Control) b).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringNotEquals (object b, object e)
		{
			// The string != operator compares by value and accepts nulls. Two nulls count as
			// equal, and null against "" counts as different.
			return (string) b != (string) e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal IntToDecimal (int b)
		{
			return b;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal DivideDecimal (decimal b, decimal e)
		{
			// Decimal division throws DivideByZeroException when e is 0, so callers must rule out
			// a zero divisor first. For example, 25m / 10m gives 2.5m, and CeilingDecimal turns
			// that into 3.
			return b / e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal CeilingDecimal (decimal b)
		{
			// Math.Ceiling rounds toward positive infinity. 2.5 becomes 3 and 2.0 stays 2, but
			// -2.5 becomes -2, not -3.
			return System.Math.Ceiling(b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt (object b)
		{
			// int.Parse throws ArgumentNullException on null, FormatException on non-numeric text,
			// and OverflowException outside Int32 range. Any text typed by the user must be
			// checked or caught before it gets here.
			return int.Parse((string) b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat4 (object b, object e, object g, object m)
		{
			// string.Concat treats a null argument as empty, so a missing piece drops out silently
			// instead of throwing.
			return string.Concat((string) b, (string) e, (string) g, (string) m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals (object b, object e)
		{
			// This instance Equals throws NullReferenceException when b is null, unlike
			// StringEqualsOperator. Only pass a non-null first argument.
			return ((string) b).Equals((string) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar (object b, char e)
		{
			// Returns -1 when the character does not occur, so check for that before using the
			// result as an index.
			return ((string) b).IndexOf(e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceString (object b, object e, object g)
		{
			return ((string) b).Replace((string) e, (string) g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength (object b)
		{
			return ((string) b).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat3 (object b, object e, object g)
		{
			return string.Concat((string) b, (string) e, (string) g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat2 (object b, object e)
		{
			return string.Concat((string) b, (string) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTable (object b)
		{
			return DB.GetTable((string) b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceChar (object b, char e, char g)
		{
			return ((string) b).Replace(e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableWithArgs (object b, object e, object g)
		{
			return DB.GetTable((string) b, (string) e, (string) g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataSource (object b, object e)
		{
			((DataGridView) b).DataSource = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString (object b, object e)
		{
			// Passes e as a single format argument, so only {0} may appear in the format. A higher
			// placeholder throws FormatException.
			return string.Format((string) b, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows (object b)
		{
			return ((DataTable) b).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDataCollectionCount (object b)
		{
			return ((InternalDataCollectionBase) b).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage (object b)
		{
			return ((Exception) b).Message;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage (object b)
		{
			return MessageBox.Show((string) b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns (object b)
		{
			return ((DataTable) b).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle (int token)
		{
			return LuckyDraw.Metadata.MetadataTokenResolver.GetTypeHandle(token);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddDataColumn (object b, object e, Type g)
		{
			return ((DataColumnCollection) b).Add((string) e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataCollectionEnumerator (object b)
		{
			// This enumerator becomes invalid if rows are added or removed while it is in use, so
			// collect the changes and apply them after the loop.
			return ((InternalDataCollectionBase) b).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent (object b)
		{
			return ((IEnumerator) b).Current;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue (object b, object e)
		{
			// Throws ArgumentException when the column name is not in the table. A database null
			// comes back as DBNull.Value, not null, so a cast on the result can fail.
			return ((DataRow) b)[(string) e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPhotoPath ()
		{
			return PathPro.PhotoPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowValue (object b, int e, object g)
		{
			((DataRow) b)[e] = g;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject (object b)
		{
			((IDisposable) b).Dispose();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetRowBounds (object b)
		{
			// RowBounds spans the whole row in grid coordinates. Together with RowHeadersWidth it
			// gives the area of the row header.
			return ((DataGridViewRowPostPaintEventArgs) b).RowBounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowHeadersWidth (object b)
		{
			return ((DataGridView) b).RowHeadersWidth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPaintGraphics (object b)
		{
			return ((DataGridViewRowPostPaintEventArgs) b).Graphics;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPaintRowIndex (object b)
		{
			return ((DataGridViewRowPostPaintEventArgs) b).RowIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowHeadersStyle (object b)
		{
			return ((DataGridView) b).RowHeadersDefaultCellStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStyleFont (object b)
		{
			return ((DataGridViewCellStyle) b).Font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetStyleForeColor (object b)
		{
			return ((DataGridViewCellStyle) b).ForeColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawText (object b, object e, object g, Rectangle m, Color o, TextFormatFlags p)
		{
			// TextRenderer draws with GDI, so the text is measured and rendered the same way as
			// standard Windows Forms controls.
			TextRenderer.DrawText((IDeviceContext) b, (string) e, (Font) g, m, o, p);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppConfigGet (object b, object e)
		{
			return ((AppConfigPro) b).AppConfigGet((string) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEqualsOperator (object b, object e)
		{
			// The == operator compares by value and tolerates null on either side.
			return (string) b == (string) e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenExcelOrTxt (bool initDirectory)
		{
			return ImportPerson.OpenExcelOrTxt(initDirectory);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty (object b)
		{
			return string.IsNullOrEmpty((string) b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatStringArgs (object b, object e)
		{
			// The object[] is spread across the placeholders, so {n} needs at least n + 1
			// elements.
			return string.Format((string) b, (object[]) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText (object b, object e)
		{
			((ToolStripItem) b).Text = (string) e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogWithOwner (object b, object e)
		{
			// Passing the owner keeps the dialog modal to that window and above it.
			return ((Form) b).ShowDialog((IWin32Window) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppConfigSet (object b, object e, object g)
		{
			((AppConfigPro) b).AppConfigSet((string) e, (string) g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Substring (object b, int e, int g)
		{
			// Throws ArgumentOutOfRangeException unless e >= 0, g >= 0 and e + g <= Length. For
			// example, on a 5-character string, (3, 2) is valid but (3, 3) throws.
			return ((string) b).Substring(e, g);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBuildNumberChanged (object b)
		{
			return ((frmPersonBuidNumber) b).IsChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellRowIndex (object b)
		{
			return ((DataGridViewCellEventArgs) b).RowIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedRows (object b)
		{
			return ((DataGridView) b).SelectedRows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBaseCollectionEnumerator (object b)
		{
			return ((BaseCollection) b).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowViewValue (object b, object e)
		{
			// As with DataRow, an unknown column name throws, and a null cell yields DBNull.Value.
			return ((DataRowView) b)[(string) e];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext (object b)
		{
			// Current is only valid after MoveNext has returned true.
			return ((IEnumerator) b).MoveNext();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount (object b)
		{
			// The argument must be a List<int> exactly. Any other list type throws
			// InvalidCastException.
			return ((List<int>) b).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog (object b)
		{
			return ((Form) b).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetControlFocused (object b)
		{
			return ((Control) b).Focused;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode (object b)
		{
			return ((KeyEventArgs) b).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBaseCollectionCount (object b)
		{
			return ((BaseCollection) b).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox (object b, object e, MessageBoxButtons g, MessageBoxIcon m)
		{
			return MessageBox.Show((string) b, (string) e, g, m);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeletePersons (object b)
		{
			((Persons) b).Delete();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows (object b)
		{
			return ((DataGridView) b).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataBoundItem (object b)
		{
			return ((DataGridViewRow) b).DataBoundItem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile (object b)
		{
			// File.Delete does not throw when the file is already absent. It does throw when the
			// directory part of the path does not exist.
			File.Delete((string) b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteLog (object b)
		{
			LogFile.WriteLog((string) b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm (object b)
		{
			((Form) b).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetKeyControl (object b)
		{
			return ((KeyEventArgs) b).Control;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetKeyShift (object b)
		{
			return ((KeyEventArgs) b).Shift;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetKeyAlt (object b)
		{
			return ((KeyEventArgs) b).Alt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetShortKey (object b)
		{
			return ((ConfigInfo) b).ShortKey;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DeleteTopWinLog ()
		{
			return WinLog.DeleteTop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetControlEnabled (object b)
		{
			return ((Control) b).Enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataPath ()
		{
			return PathPro.DataPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess (object b, object e)
		{
			// Process.Start can return null when no new process is started, so do not assume a
			// Process object comes back.
			return Process.Start((string) b, (string) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithCaption (object b, object e)
		{
			return MessageBox.Show((string) b, (string) e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsPhotoDraw (object b, bool value)
		{
			((ConfigInfo) b).IsPhotoDraw = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SavePhotoInfo ()
		{
			MainConfigs.SavePhotoInfo();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMainInstance ()
		{
			return frmMain.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearMainScreen (object b, bool reloadPorson, bool reloadPrize)
		{
			((frmMain) b).ClearScreen(reloadPorson, reloadPrize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBandVisible (object b)
		{
			return ((DataGridViewBand) b).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersHeightSizeMode (object b, DataGridViewColumnHeadersHeightSizeMode e)
		{
			((DataGridView) b).ColumnHeadersHeightSizeMode = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate (object b)
		{
			return ((DataGridView) b).RowTemplate;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight (object b, int e)
		{
			((DataGridViewRow) b).Height = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDownloadPersonInfo (object b)
		{
			return ((ConfigInfo) b).DownloadPersonInfo;
		}

		/// <summary>
		/// This must be true before DoWork calls ReportProgress, or that call throws
		/// InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerReportsProgress (object b, bool e)
		{
			((BackgroundWorker) b).WorkerReportsProgress = e;
		}

		/// <summary>
		/// The RunWorkerCompleted, ProgressChanged and DoWork handlers must all be attached before
		/// StartWorker. Otherwise the worker runs without them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRunWorkerCompleted (object b, object e)
		{
			((BackgroundWorker) b).RunWorkerCompleted += (RunWorkerCompletedEventHandler) e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddProgressChanged (object b, object e)
		{
			((BackgroundWorker) b).ProgressChanged += (ProgressChangedEventHandler) e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDoWork (object b, object e)
		{
			((BackgroundWorker) b).DoWork += (DoWorkEventHandler) e;
		}

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException if the worker is still busy, so do not
		/// start the same worker twice while it runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartWorker (object b)
		{
			((BackgroundWorker) b).RunWorkerAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding ()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// Set the encoding before any download call so the returned text is decoded as UTF-8.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebClientEncoding (object b, object e)
		{
			((WebClient) b).Encoding = (Encoding) e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDownloadUrl (object b)
		{
			return ((DownloadPersonInfo) b).Url;
		}
	}
}

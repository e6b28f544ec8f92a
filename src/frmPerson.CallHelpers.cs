/*
 * Static helpers that each take loosely typed object arguments, cast them to a concrete WinForms,
 * ADO.NET, string or application type, and make one property read, property write or method call
 * on the result. Every method is marked NoInlining, so each stays a separate call and is not
 * folded into its callers. No helper keeps state. Several return values are typed as object but
 * are meant to be passed straight into other helpers here, such as a grid's column collection into
 * GetColumnAt. A wrong argument type throws InvalidCastException at the cast, and a null argument
 * throws NullReferenceException at the first member access.
 */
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
		/// The cast requires the passed object to be a frmPerson instance. SetStyle is protected on
		/// Control, so it can only be reached from inside this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlStyle (object control, ControlStyles style, bool value)
		{
			((frmPerson) control).SetStyle(style, value);
		}

		/// <summary>
		/// Returns a constant through a real call, because NoInlining stops the literal from being
		/// substituted at the call site.
		/// </summary>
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

		/// <summary>
		/// Reads the flag that SetIsPhotoDraw writes on the same kind of ConfigInfo object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetIsPhotoDraw (object config)
		{
			return ((ConfigInfo) config).IsPhotoDraw;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRadioChecked (object radioButton, bool isChecked)
		{
			((RadioButton) radioButton).Checked = isChecked;
		}

		/// <summary>
		/// DataGridViewBand is the base of both DataGridViewRow and DataGridViewColumn, so this and
		/// GetBandVisible work for either.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandVisible (object band, bool visible)
		{
			((DataGridViewBand) band).Visible = visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled (object control, bool enabled)
		{
			((Control) control).Enabled = enabled;
		}

		/// <summary>
		/// Its argument is the object that GetDownloadPersonInfo returns, which GetDownloadUrl also
		/// reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetDownloadEnabled (object info)
		{
			return ((DownloadPersonInfo) info).Enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible (object control, bool visible)
		{
			((Control) control).Visible = visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetRadioChecked (object radioButton)
		{
			return ((RadioButton) radioButton).Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetColumnWidth (object column)
		{
			return ((DataGridViewColumn) column).Width;
		}

		/// <summary>
		/// Setting Width below the column's MinimumWidth, or above 65536, throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnWidth (object column, int width)
		{
			((DataGridViewColumn) column).Width = width;
		}

		/// <summary>
		/// Returns a DataGridViewColumnCollection, which is exactly what GetColumnAt casts its
		/// first argument to.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridColumns (object grid)
		{
			return ((DataGridView) grid).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBandTag (object band, object tag)
		{
			((DataGridViewBand) band).Tag = tag;
		}

		/// <summary>
		/// The index is zero-based and must be below the collection's Count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColumnAt (object columns, int index)
		{
			return ((DataGridViewColumnCollection) columns)[index];
		}

		/// <summary>
		/// Returns false when the control cannot take focus, for example when it is hidden or
		/// disabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl (object control)
		{
			return ((Control) control).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlWidth (object control)
		{
			return ((Control) control).Width;
		}

		/// <summary>
		/// Removes leading and trailing white space only, so "  Ann Lee " becomes "Ann Lee".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TrimString (object text)
		{
			return ((string) text).Trim();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPersonTotal (object persons)
		{
			return ((Persons) persons).GetPersonTotal();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetControlVisible (object control)
		{
			return ((Control) control).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText (object control)
		{
			return ((Control) control).Text;
		}

		/// <summary>
		/// The != operator compares by value and tolerates null, so two null strings count as equal
		/// and this returns false. It is the exact complement of StringEqualsOperator.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringNotEquals (object first, object second)
		{
			return (string) first != (string) second;
		}

		/// <summary>
		/// An implicit widening conversion that is always exact, so the decimal arithmetic in
		/// DivideDecimal starts without any rounding loss.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal IntToDecimal (int value)
		{
			return value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal DivideDecimal (decimal dividend, decimal divisor)
		{
			// Decimal division throws DivideByZeroException when divisor is 0, so callers must rule
			// out a zero divisor first. For example, 25m / 10m gives 2.5m, and CeilingDecimal turns
			// that into 3.
			return dividend / divisor;
		}

		/// <summary>
		/// Rounds toward positive infinity, so 2.1m gives 3 and -2.5m gives -2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static decimal CeilingDecimal (decimal value)
		{
			return System.Math.Ceiling(value);
		}

		/// <summary>
		/// Parses using the current culture. It accepts surrounding white space and a leading sign,
		/// so " -42 " gives -42. It throws FormatException for non-numeric text, OverflowException
		/// outside the int range, and ArgumentNullException for null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt (object text)
		{
			return int.Parse((string) text);
		}

		/// <summary>
		/// string.Concat treats a null argument as empty, so ("a", null, "b", "c") gives "abc"
		/// rather than throwing. The same holds for Concat3 and Concat2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat4 (object first, object second, object third, object fourth)
		{
			return string.Concat((string) first, (string) second, (string) third, (string) fourth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals (object first, object second)
		{
			// This instance Equals throws NullReferenceException when first is null, unlike
			// StringEqualsOperator. Only pass a non-null first argument.
			return ((string) first).Equals((string) second);
		}

		/// <summary>
		/// Returns the zero-based position of the first match, or -1 when the character is absent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IndexOfChar (object text, char value)
		{
			return ((string) text).IndexOf(value);
		}

		/// <summary>
		/// The match is ordinal and case-sensitive. A null oldValue throws ArgumentNullException
		/// and an empty one throws ArgumentException. A null newValue deletes every match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceString (object text, object oldValue, object newValue)
		{
			return ((string) text).Replace((string) oldValue, (string) newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetStringLength (object text)
		{
			return ((string) text).Length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat3 (object first, object second, object third)
		{
			return string.Concat((string) first, (string) second, (string) third);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Concat2 (object first, object second)
		{
			return string.Concat((string) first, (string) second);
		}

		/// <summary>
		/// GetTableRows and GetTableColumns cast to DataTable, so any result passed on to them must
		/// be one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTable (object sql)
		{
			return DB.GetTable((string) sql);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceChar (object text, char oldChar, char newChar)
		{
			return ((string) text).Replace(oldChar, newChar);
		}

		/// <summary>
		/// Forwards the SQL text with one parameter name and value pair, all as strings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableWithArgs (object sql, object paramName, object value)
		{
			return DB.GetTable((string) sql, (string) paramName, (string) value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDataSource (object grid, object dataSource)
		{
			((DataGridView) grid).DataSource = dataSource;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString (object format, object arg)
		{
			// Passes arg as a single format argument, so only {0} may appear in the format. A
			// higher placeholder throws FormatException.
			return string.Format((string) format, arg);
		}

		/// <summary>
		/// Returns a DataRowCollection. It derives from InternalDataCollectionBase, so
		/// GetDataCollectionCount and GetDataCollectionEnumerator accept it, and they also accept
		/// the DataColumnCollection from GetTableColumns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableRows (object table)
		{
			return ((DataTable) table).Rows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetDataCollectionCount (object collection)
		{
			return ((InternalDataCollectionBase) collection).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetExceptionMessage (object exception)
		{
			return ((Exception) exception).Message;
		}

		/// <summary>
		/// Shows a modal box with only an OK button and blocks until the user closes it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage (object text)
		{
			return MessageBox.Show((string) text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTableColumns (object table)
		{
			return ((DataTable) table).Columns;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RuntimeTypeHandle GetTypeHandle (int token)
		{
			return LuckyDraw.Metadata.MetadataTokenResolver.GetTypeHandle(token);
		}

		/// <summary>
		/// Returns the new DataColumn. DataColumnCollection throws DuplicateNameException if a
		/// column with that name already exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddDataColumn (object columns, object columnName, Type type)
		{
			return ((DataColumnCollection) columns).Add((string) columnName, type);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataCollectionEnumerator (object collection)
		{
			return ((InternalDataCollectionBase) collection).GetEnumerator();
		}

		/// <summary>
		/// Current is only valid after MoveNext has returned true. Before the first MoveNext, or
		/// after it has returned false, reading it throws InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetEnumeratorCurrent (object enumerator)
		{
			return ((IEnumerator) enumerator).Current;
		}

		/// <summary>
		/// Looks the column up by name and throws ArgumentException if the name is not in the
		/// table. A null cell comes back as DBNull.Value, not null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowValue (object row, object columnName)
		{
			return ((DataRow) row)[(string) columnName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPhotoPath ()
		{
			return PathPro.PhotoPath;
		}

		/// <summary>
		/// Writes by zero-based column ordinal. An ordinal outside the column count throws
		/// IndexOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowValue (object row, int index, object value)
		{
			((DataRow) row)[index] = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject (object disposable)
		{
			((IDisposable) disposable).Dispose();
		}

		/// <summary>
		/// GetRowBounds, GetPaintGraphics, GetPaintRowIndex, GetRowHeadersWidth,
		/// GetRowHeadersStyle, GetStyleFont and GetStyleForeColor read the pieces that DrawText
		/// needs to paint text over a row during RowPostPaint.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Rectangle GetRowBounds (object args)
		{
			return ((DataGridViewRowPostPaintEventArgs) args).RowBounds;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetRowHeadersWidth (object grid)
		{
			return ((DataGridView) grid).RowHeadersWidth;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPaintGraphics (object args)
		{
			// Graphics implements IDeviceContext, so this result satisfies the cast in DrawText.
			return ((DataGridViewRowPostPaintEventArgs) args).Graphics;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPaintRowIndex (object args)
		{
			// RowIndex is zero-based, so the first data row reports 0.
			return ((DataGridViewRowPostPaintEventArgs) args).RowIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowHeadersStyle (object grid)
		{
			return ((DataGridView) grid).RowHeadersDefaultCellStyle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStyleFont (object style)
		{
			return ((DataGridViewCellStyle) style).Font;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetStyleForeColor (object style)
		{
			return ((DataGridViewCellStyle) style).ForeColor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DrawText (object deviceContext, object text, object font, Rectangle bounds, Color foreColor, TextFormatFlags flags)
		{
			TextRenderer.DrawText((IDeviceContext) deviceContext, (string) text, (Font) font, bounds, foreColor, flags);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AppConfigGet (object appConfig, object keyName)
		{
			return ((AppConfigPro) appConfig).AppConfigGet((string) keyName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEqualsOperator (object first, object second)
		{
			return (string) first == (string) second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object OpenExcelOrTxt (bool initDirectory)
		{
			return ImportPerson.OpenExcelOrTxt(initDirectory);
		}

		/// <summary>
		/// Returns true for null and for "", but false for whitespace such as " ".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullOrEmpty (object text)
		{
			return string.IsNullOrEmpty((string) text);
		}

		/// <summary>
		/// The args object must be an object[]. Its elements fill {0}, {1} and so on in order, and
		/// a placeholder index at or beyond the array length throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatStringArgs (object format, object args)
		{
			return string.Format((string) format, (object[]) args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText (object item, object text)
		{
			((ToolStripItem) item).Text = (string) text;
		}

		/// <summary>
		/// Blocks until the dialog closes and keeps it above its owner. ShowDialog throws
		/// InvalidOperationException if the form is already visible.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowDialogWithOwner (object form, object owner)
		{
			return ((Form) form).ShowDialog((IWin32Window) owner);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AppConfigSet (object appConfig, object keyName, object keyValue)
		{
			((AppConfigPro) appConfig).AppConfigSet((string) keyName, (string) keyValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object Substring (object text, int startIndex, int length)
		{
			// Throws ArgumentOutOfRangeException unless startIndex >= 0, length >= 0 and
			// startIndex + length <= Length. For example, on a 5-character string, (3, 2) is valid
			// but (3, 3) throws.
			return ((string) text).Substring(startIndex, length);
		}

		/// <summary>
		/// Casts to frmPersonBuidNumber, so the argument must be that dialog. It is meaningful
		/// after ShowFormDialog or ShowDialogWithOwner has returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBuildNumberChanged (object form)
		{
			return ((frmPersonBuidNumber) form).IsChanged;
		}

		/// <summary>
		/// RowIndex is -1 when the event comes from the column header row, so callers must check
		/// for it before using it as an index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetCellRowIndex (object args)
		{
			return ((DataGridViewCellEventArgs) args).RowIndex;
		}

		/// <summary>
		/// DataGridViewSelectedRowCollection derives from BaseCollection, which lets
		/// GetBaseCollectionEnumerator and GetBaseCollectionCount accept it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSelectedRows (object grid)
		{
			return ((DataGridView) grid).SelectedRows;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetBaseCollectionEnumerator (object collection)
		{
			return ((BaseCollection) collection).GetEnumerator();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowViewValue (object rowView, object columnName)
		{
			return ((DataRowView) rowView)[(string) columnName];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool MoveNext (object enumerator)
		{
			return ((IEnumerator) enumerator).MoveNext();
		}

		/// <summary>
		/// Only a List&lt;int&gt; passes this cast, so a list of any other element type throws
		/// InvalidCastException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetListCount (object list)
		{
			return ((List<int>) list).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowFormDialog (object form)
		{
			return ((Form) form).ShowDialog();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetControlFocused (object control)
		{
			return ((Control) control).Focused;
		}

		/// <summary>
		/// KeyCode is the key without modifier flags; Ctrl, Shift and Alt are read separately
		/// through GetKeyControl, GetKeyShift and GetKeyAlt.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode (object args)
		{
			return ((KeyEventArgs) args).KeyCode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetBaseCollectionCount (object collection)
		{
			return ((BaseCollection) collection).Count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox (object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string) text, (string) caption, buttons, icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeletePersons (object persons)
		{
			((Persons) persons).Delete();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetGridRows (object grid)
		{
			return ((DataGridView) grid).Rows;
		}

		/// <summary>
		/// For a grid bound to a DataTable this is a DataRowView, which GetRowViewValue reads by
		/// column name. It can be null for a row that is not bound.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataBoundItem (object row)
		{
			return ((DataGridViewRow) row).DataBoundItem;
		}

		/// <summary>
		/// File.Delete does not throw when the file is missing. It throws
		/// DirectoryNotFoundException for a missing directory and IOException when the file is in
		/// use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFile (object path)
		{
			File.Delete((string) path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void WriteLog (object message)
		{
			LogFile.WriteLog((string) message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CloseForm (object form)
		{
			((Form) form).Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetKeyControl (object args)
		{
			return ((KeyEventArgs) args).Control;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetKeyShift (object args)
		{
			return ((KeyEventArgs) args).Shift;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetKeyAlt (object args)
		{
			return ((KeyEventArgs) args).Alt;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetShortKey (object config)
		{
			return ((ConfigInfo) config).ShortKey;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DeleteTopWinLog ()
		{
			return WinLog.DeleteTop();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetControlEnabled (object control)
		{
			return ((Control) control).Enabled;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDataPath ()
		{
			return PathPro.DataPath;
		}

		/// <summary>
		/// Returns the started Process, which can be null when no new process is created, so
		/// callers must check before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcess (object fileName, object arguments)
		{
			return Process.Start((string) fileName, (string) arguments);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithCaption (object text, object caption)
		{
			return MessageBox.Show((string) text, (string) caption);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIsPhotoDraw (object config, bool value)
		{
			((ConfigInfo) config).IsPhotoDraw = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SavePhotoInfo ()
		{
			MainConfigs.SavePhotoInfo();
		}

		/// <summary>
		/// ClearMainScreen casts its first argument to frmMain, so this instance is what it
		/// expects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetMainInstance ()
		{
			return frmMain.Instance;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ClearMainScreen (object mainForm, bool reloadPorson, bool reloadPrize)
		{
			((frmMain) mainForm).ClearScreen(reloadPorson, reloadPrize);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetBandVisible (object band)
		{
			return ((DataGridViewBand) band).Visible;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetColumnHeadersHeightSizeMode (object grid, DataGridViewColumnHeadersHeightSizeMode mode)
		{
			((DataGridView) grid).ColumnHeadersHeightSizeMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRowTemplate (object grid)
		{
			return ((DataGridView) grid).RowTemplate;
		}

		/// <summary>
		/// Row height is validated by the band, so a value below the row's MinimumHeight throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRowHeight (object row, int height)
		{
			((DataGridViewRow) row).Height = height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDownloadPersonInfo (object config)
		{
			return ((ConfigInfo) config).DownloadPersonInfo;
		}

		/// <summary>
		/// This must be true before the DoWork handler calls ReportProgress, or that call throws
		/// InvalidOperationException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWorkerReportsProgress (object worker, bool reportsProgress)
		{
			((BackgroundWorker) worker).WorkerReportsProgress = reportsProgress;
		}

		/// <summary>
		/// Each handler must be exactly the named delegate type to pass the cast. Register the
		/// handlers here and in AddProgressChanged and AddDoWork before StartWorker, or the first
		/// run has nothing attached.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddRunWorkerCompleted (object worker, object handler)
		{
			((BackgroundWorker) worker).RunWorkerCompleted += (RunWorkerCompletedEventHandler) handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddProgressChanged (object worker, object handler)
		{
			((BackgroundWorker) worker).ProgressChanged += (ProgressChangedEventHandler) handler;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddDoWork (object worker, object handler)
		{
			((BackgroundWorker) worker).DoWork += (DoWorkEventHandler) handler;
		}

		/// <summary>
		/// RunWorkerAsync throws InvalidOperationException if the worker is still busy from an
		/// earlier start.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartWorker (object worker)
		{
			((BackgroundWorker) worker).RunWorkerAsync();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUtf8Encoding ()
		{
			return Encoding.UTF8;
		}

		/// <summary>
		/// The WebClient's Encoding sets how it converts strings it downloads or uploads. Setting
		/// UTF-8 from GetUtf8Encoding makes non-ASCII text decode correctly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWebClientEncoding (object webClient, object encoding)
		{
			((WebClient) webClient).Encoding = (Encoding) encoding;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDownloadUrl (object info)
		{
			return ((DownloadPersonInfo) info).Url;
		}
	}
}

/*
 * A flat set of static helpers on ExcelWorksheet takes untyped object arguments, casts each to a
 * concrete table, XML, packaging, text, row, column, cell, hyperlink or style type, and forwards
 * to a single property, method or library call, returning the result boxed as object or as a plain
 * value. Each member is marked NoInlining, so every call stays a distinct call. Three nested types
 * sit beside them: WorksheetItem, a plain holder of six fields behind getter and setter methods;
 * MergeCellsCollection, a read-only indexed and enumerable view over a List; and XmlTagMatcher,
 * which tests the current element of an XmlTextReader against a tag suffix.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
namespace OfficeOpenXml
{
	public sealed partial class ExcelWorksheet : XmlHelper
	{
		/// <summary>
		/// Like every helper below, the explicit cast throws InvalidCastException when the argument
		/// is another type, and a null argument fails with NullReferenceException at the member
		/// access, so callers must pass a live object of exactly the expected type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static OfficeOpenXml.Table.RowFunctions GetTotalsRowFunction(object a)
		{
			return ((OfficeOpenXml.Table.ExcelTableColumn)a).TotalsRowFunction;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadColumnValue(object a, object b)
		{
			// Only the first argument is dereferenced here; the second is cast to string, so a
			// null second argument passes through as null to mYqdlWyk4h.
			return mYqdlWyk4h((OfficeOpenXml.Table.ExcelTableColumn)a, (string)b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTableData(object a)
		{
			return ((OfficeOpenXml.Table.ExcelTable)a).ov1WTPd53P();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CountTableRows(object a)
		{
			return ((OfficeOpenXml.Table.ExcelTable)a).gjJWM8FBfp();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTableUri(object a, object b)
		{
			((OfficeOpenXml.Table.ExcelTable)a).TableUri = (System.Uri)b;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTableUri(object a)
		{
			return ((OfficeOpenXml.Table.ExcelTable)a).TableUri;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPartStream(object a, FileMode b)
		{
			// The FileMode value is handed to PackagePart.GetStream, so it decides whether the
			// part's stream is opened or created; the caller gets the stream back as object and
			// must cast it and dispose it.
			return ((System.IO.Packaging.PackagePart)a).GetStream(b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetTableXml(object a)
		{
			return ((OfficeOpenXml.Table.ExcelTable)a).TableXml;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ApplyTableXml(object a, object b)
		{
			((OfficeOpenXml.Table.ExcelTable)a).d55WsktEO0((string)b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOwnerDocument(object a)
		{
			// XmlDocument itself returns null for OwnerDocument, so this helper gives a document
			// only when passed a node inside one.
			return ((XmlNode)a).OwnerDocument;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AppendXmlChild(object a, object b)
		{
			// XmlNode.AppendChild throws ArgumentException when the child was created by a
			// different XmlDocument, so the node passed as the second argument has to come from
			// the parent's own owner document; the return value is the appended node.
			return ((XmlNode)a).AppendChild((XmlNode)b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SetXmlAttribute(object a, object b, object e, object g)
		{
			// The arguments are, in order, the element, the attribute local name, its namespace
			// URI and its value; XmlElement.SetAttribute returns the attribute's value string.
			return ((XmlElement)a).SetAttribute((string)b, (string)e, (string)g);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatText(object a, object b, object e)
		{
			// Only placeholders {0} and {1} can be filled, from the second and third arguments;
			// for example "{0}:{1}" with 3 and "B" yields "3:B", while {2} raises FormatException
			// and a null format raises ArgumentNullException.
			return string.Format((string)a, b, e);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetOuterXml(object a)
		{
			return ((XmlNode)a).OuterXml;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetMergeCellCount(object a)
		{
			// The cast matches only MergeCellsCollection<string>; a collection closed over any
			// other type argument throws InvalidCastException.
			return ((ExcelWorksheet.MergeCellsCollection<string>)a).Count;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetIdCount(object a)
		{
			return ((System.Collections.Generic.List<ulong>)a).Count;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void FlushWriter(object a)
		{
			((TextWriter)a).Flush();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HasColumnPageBreak(object a)
		{
			return ((ExcelColumn)a).PageBreak;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object AppendFormattedText(object a, object b, object e)
		{
			// Only one format argument is supplied, so the format string may use {0} alone;
			// AppendFormat returns the same StringBuilder it appended to, not a new one.
			return ((StringBuilder)a).AppendFormat((string)b, e);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool HasRowPageBreak(object a)
		{
			return ((ExcelRow)a).PageBreak;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetRowNumber(object a)
		{
			// Returns the row number the ExcelRow carries.
			return ((ExcelRow)a).Row;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteFormatted(object a, object b, object e, object g)
		{
			((TextWriter)a).Write((string)b, e, g);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsColumnHidden(object a)
		{
			return ((ExcelColumn)a).Hidden;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsColumnBestFit(object a)
		{
			return ((ExcelColumn)a).BestFit;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetColumnOutlineLevel(object a)
		{
			return ((ExcelColumn)a).OutlineLevel;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyles(object a)
		{
			return ((ExcelWorkbook)a).Styles;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetCellStyleId(object a)
		{
			return ((CellModel.ExcelCellItem)a).StyleID;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRowHidden(object a)
		{
			return ((ExcelRow)a).Hidden;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double GetRowHeight(object a)
		{
			// The height comes back as a double.
			return ((ExcelRow)a).Height;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatWithProvider(object a, object b, object e)
		{
			// The provider controls culture-dependent formatting: with
			// CultureInfo.InvariantCulture the value 1.5 formats as "1.5", while a culture using a
			// decimal comma gives "1,5". The third argument must be an object array (or a
			// reference-type array, through array covariance); anything else fails the cast.
			return string.Format((IFormatProvider)a, (string)b, (object[])e);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetRowStyleId(object a)
		{
			return ((ExcelRow)a).StyleID;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetRowOutlineLevel(object a)
		{
			return ((ExcelRow)a).OutlineLevel;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRowCollapsed(object a)
		{
			return ((ExcelRow)a).Collapsed;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsRowPhonetic(object a)
		{
			return ((ExcelRow)a).Phonetic;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int IndexOfChar(object a, char b)
		{
			// Returns the zero-based position of the first occurrence of the character, or -1 when
			// it is absent.
			return ((string)a).IndexOf(b);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsWorksheetItemVisible(object a)
		{
			// Reads the visible field through WorksheetItem.GetVisible, which is false on any item
			// whose SetVisible has not been called.
			return ((ExcelWorksheet.WorksheetItem)a).GetVisible();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCellData(object a)
		{
			return ((CellModel.ExcelCellItem)a).d9Slyix15S();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteFormattedArray(object a, object b, object e)
		{
			((TextWriter)a).Write((string)b, (object[])e);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object EscapeXml(object a)
		{
			// SecurityElement.Escape replaces the characters <, >, &, " and ' with XML entities,
			// so "a<b" becomes "a&lt;b"; a null input returns null rather than throwing.
			return System.Security.SecurityElement.Escape((string)a);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void WriteFormattedFour(object a, object b, object e, object g, object m)
		{
			((TextWriter)a).Write((string)b, e, g, m);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCellValue(object a)
		{
			return ((CellModel.ExcelCellItem)a).Value;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetNamedStyleCount(object a)
		{
			return ((System.Collections.Generic.Dictionary<string, ExcelWorkbook.NamedStyleEntry>)a).Count;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsCellMarked(object a)
		{
			// Forwards to mX8lLcadJA on the cell item and returns its bool.
			return ((CellModel.ExcelCellItem)a).mX8lLcadJA();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetCellHyperlink(object a)
		{
			return ((CellModel.ExcelCellItem)a).Hyperlink;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetReferenceAddress(object a)
		{
			return ((ExcelHyperLink)a).ReferenceAddress;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetRowSpan(object a)
		{
			// The property names RowSpann and ColSpann are used as they stand on ExcelHyperLink.
			return ((ExcelHyperLink)a).RowSpann;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetColSpan(object a)
		{
			return ((ExcelHyperLink)a).ColSpann;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAddress(object a)
		{
			return ((ExcelAddress)a).Address;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetAbsolutePath(object a)
		{
			// Uri.AbsolutePath throws InvalidOperationException for a relative Uri, so the
			// argument must be an absolute Uri.
			return ((Uri)a).AbsolutePath;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetNamedStyleId(object a)
		{
			// Forwards to gfcMBSk829 on the named style and returns its int.
			return ((OfficeOpenXml.Style.XmlAccess.ExcelNamedStyleXml)a).gfcMBSk829();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetNamedStyle(object a)
		{
			return ((OfficeOpenXml.Style.XmlAccess.ExcelNamedStyleXml)a).Style;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStyleCore(object a)
		{
			// The argument may be any StyleBase; the call goes to hlqn3nxTXA and its result is
			// returned as object.
			return ((OfficeOpenXml.Style.StyleBase)a).hlqn3nxTXA();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetNamedStyleId(object a, int value)
		{
			((OfficeOpenXml.Style.XmlAccess.ExcelNamedStyleXml)a).SnwMAsU3pO(value);
		}
		/// <summary>
		/// Holds a row, label, visibility flag, title, order and width, each read and written only
		/// through its own getter and setter; none of the setters checks its value, and a new
		/// instance starts with zeros, nulls and false.
		/// </summary>
		internal class WorksheetItem
		{
			private int row;
			private string label;
			private bool visible;
			private string title;
			private int order;
			private int width;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			internal int GetRow()
			{
				return this.row;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			internal void SetRow(int a)
			{
				this.row = a;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			internal string GetLabel()
			{
				return this.label;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			internal void SetLabel(string a)
			{
				this.label = a;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			internal bool GetVisible()
			{
				return this.visible;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			internal void SetVisible(bool a)
			{
				this.visible = a;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			public string GetTitle()
			{
				return this.title;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			public void SetTitle(string a)
			{
				this.title = a;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			public int GetOrder()
			{
				return this.order;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			public void SetOrder(int a)
			{
				this.order = a;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			public int GetWidth()
			{
				return this.width;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			public void SetWidth(int a)
			{
				this.width = a;
			}
		}
		/// <summary>
		/// Exposes a List&lt;T&gt; read-only through an indexer, Count and enumeration; the indexer
		/// passes List semantics through, so an index below zero or at or beyond Count throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public class MergeCellsCollection<T> : IEnumerable<T>, IEnumerable
		{
			private List<T> items;
			public T this[int Index]
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.items[Index];
				}
			}
			public int Count
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
				get
				{
					return this.items.Count;
				}
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public IEnumerator<T> GetEnumerator()
			{
				// Enumerates the wrapped List directly, so changing the list while a loop is
				// running throws InvalidOperationException on the next step.
				return this.items.GetEnumerator();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			IEnumerator IEnumerable.GetEnumerator()
			{
				return this.items.GetEnumerator();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[System.Runtime.CompilerServices.SpecialName]
			internal List<T> GetItems()
			{
				// Returns the live list rather than a copy, so adds or removals made through it
				// show up at once in Count, the indexer and enumeration.
				return this.items;
			}
		}
		/// <summary>
		/// Reader must be assigned before MatchesTag is called, since the match reads the reader's
		/// current node.
		/// </summary>
		private sealed class XmlTagMatcher
		{
			public XmlTextReader Reader;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public bool MatchesTag(string tag)
			{
				// Compares only the local name, which drops any namespace prefix, so "x:row" is
				// tested as "row". The test is a suffix match, so tag "Data" matches both "Data"
				// and "sheetData".
				return ExcelWorksheet.XmlTagMatcher.EndsWithText(ExcelWorksheet.XmlTagMatcher.GetLocalName(this.Reader), tag);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static object GetLocalName(object a)
			{
				return ((XmlReader)a).LocalName;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal static bool EndsWithText(object a, object b)
			{
				// string.EndsWith(string) uses a culture-sensitive comparison under the current
				// culture, not an ordinal one.
				return ((string)a).EndsWith((string)b);
			}
		}
	}
}

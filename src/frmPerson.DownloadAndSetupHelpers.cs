/*
 * Collects static one-call wrappers used by the person form. Each takes its arguments as object,
 * casts them to the concrete networking, crypto, model or WinForms type, and makes exactly one
 * call or property set, returning any result boxed or as a value type. The first group serves the
 * download side: fetch a string from a Uri, read the count and fields of WxUser objects, check and
 * add photos through Persons, report BackgroundWorker progress, and stop and restart the download
 * timer on frmMain around a modal dialog. After an MD5 factory, the rest are designer-style
 * setters that build controls, grids, tool strips and the form between SuspendLayout and
 * ResumeLayout. None of them keeps state, and every one is marked NoInlining, so the JIT keeps
 * each as a separate call. Because parameters are typed object, a wrong argument type shows up
 * only at run time as an InvalidCastException from the cast.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using System.Security.Cryptography;
using System.IO;
namespace LuckyDraw
{
    public partial class frmPerson : Form
    {
        /// <summary>
        /// The response bytes are turned into text with the WebClient's Encoding property, so a
        /// caller must set that property before this call if the server's charset differs. The
        /// string comes back typed as object and has to be cast back by the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WebClientDownloadString(object webClient, object address)
        {
            // This blocks the calling thread until the whole response arrives, so call it from a
            // worker, not the UI thread. A network or HTTP failure surfaces as a WebException, and
            // address must already be a Uri, not a string.
            return ((WebClient)webClient).DownloadString((Uri)address);
        }

        /// <summary>
        /// Returns the element count of a List of WxUser. A null argument passes the cast and then
        /// throws NullReferenceException on Count, and any other collection type throws
        /// InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int WxUserListCount(object users)
        {
            // An empty list gives 0, so a caller that divides by this count to compute progress
            // must handle the zero case first.
            return ((List<WxUser>)users).Count;
        }

        /// <summary>
        /// Each call creates a new MD5 instance that the caller owns and should dispose; it is
        /// returned as object, so the caller casts it to MD5 or HashAlgorithm before hashing, which
        /// yields 16-byte digests.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateMd5()
        {
            return MD5.Create();
        }

        /// <summary>
        /// Forwards the photo string to Persons.IsExistByPhoto and returns its answer unchanged; a
        /// null photo passes the string cast and reaches that method as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PersonsIsExistByPhoto(object persons, object photo)
        {
            return ((Persons)persons).IsExistByPhoto((string)photo);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WxUserGetPhoto(object user)
        {
            return ((WxUser)user).Photo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WxUserGetNickName(object user)
        {
            // Returns NickName as it is held on the WxUser, without trimming or other changes.
            return ((WxUser)user).NickName;
        }

        /// <summary>
        /// Whatever AddPhotoForDraraTix returns is passed back as object, so the caller must know
        /// its real type to use it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PersonsAddPhoto(object persons, object personNo, object photo)
        {
            // The two strings are passed on in the order received (personNo then photo), so
            // swapping them at the call site silently swaps the stored fields.
            return ((Persons)persons).AddPhotoForDraraTix((string)personNo, (string)photo);
        }

        /// <summary>
        /// The percent is handed to ReportProgress unchanged, so a ProgressChanged handler that
        /// writes it into a ProgressBar needs it inside the bar's range, such as 0 to 100.
        /// BackgroundWorker throws InvalidOperationException here if WorkerReportsProgress is
        /// false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WorkerReportProgress(object worker, int percentProgress)
        {
            ((BackgroundWorker)worker).ReportProgress(percentProgress);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WxUserGetOpenId(object user)
        {
            // OpenId is read as stored; no check for null or empty is made here.
            return ((WxUser)user).OpenId;
        }

        /// <summary>
        /// The argument must be a frmMain; a form of any other type, this one included, throws
        /// InvalidCastException. MainDownloadTimerRun below is the matching restart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MainDownloadTimerStop(object mainForm)
        {
            ((frmMain)mainForm).DownloadTimerStop();
        }

        /// <summary>
        /// ShowDialog throws InvalidOperationException if the form is already visible, and the
        /// DialogResult the dialog set on closing is returned as is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult FormShowDialog(object form, object owner)
        {
            // The call does not return until the dialog closes, and owner becomes the owner window,
            // which keeps the dialog above it. Any timer stopped before this call has to be
            // restarted after it returns, on every path.
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        /// <summary>
        /// Restarts frmMain's download timer through DownloadTimerRun, using the same cast rule as
        /// MainDownloadTimerStop.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MainDownloadTimerRun(object mainForm)
        {
            ((frmMain)mainForm).DownloadTimerRun();
        }

        /// <summary>
        /// Calls the protected Dispose(bool) of frmPerson, which is reachable here because this
        /// code is part of the same class. Passing true releases managed components as well; after
        /// that, the form cannot be shown again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormDispose(object form, bool disposing)
        {
            ((frmPerson)form).Dispose(disposing);
        }

        /// <summary>
        /// Layout suspension is counted: each SuspendLayout needs a matching ResumeLayout
        /// (ControlResumeLayout or FormResumeLayout below) before layout runs again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSuspendLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Same as ControlSuspendLayout, but used for the form; it casts only to Control, so any
        /// control is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSuspendLayout(object form)
        {
            ((Control)form).SuspendLayout();
        }

        /// <summary>
        /// Anchor ties the chosen edges to the parent's edges, so the control moves or stretches
        /// when the parent resizes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        /// <summary>
        /// Location is measured in pixels from the top-left of the parent's client area, not the
        /// screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        /// <summary>
        /// TabIndex orders focus among siblings only; equal values fall back to z-order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// With true, the button uses the visual-style background and ignores BackColor on themed
        /// systems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Adds the handler with +=, so calling this twice with the same handler makes it run twice
        /// per click.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddClick(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// With false, the grid has no placeholder new row, so Rows.Count equals the number of data
        /// rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetAllowUserToAddRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToAddRows = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetAllowUserToDeleteRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToDeleteRows = value;
        }

        /// <summary>
        /// With false, users cannot drag row borders to change row heights.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetAllowUserToResizeRows(object grid, bool value)
        {
            ((DataGridView)grid).AllowUserToResizeRows = value;
        }

        /// <summary>
        /// The named colors below are returned as Color values for the setters that follow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetLightCyan()
        {
            return Color.LightCyan;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CellStyleSetBackColor(object style, Color color)
        {
            ((DataGridViewCellStyle)style).BackColor = color;
        }

        /// <summary>
        /// The alternating style applies to rows at odd indexes (1, 3, 5 and so on), so row 0 keeps
        /// the default style and row 1 gets this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetAlternatingRowsDefaultCellStyle(object grid, object style)
        {
            ((DataGridView)grid).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)style;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhite()
        {
            return Color.White;
        }

        /// <summary>
        /// BackgroundColor paints only the part of the grid not covered by cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetBackgroundColor(object grid, Color color)
        {
            ((DataGridView)grid).BackgroundColor = color;
        }

        /// <summary>
        /// Columns are added in array order, which sets their initial display order; a column that
        /// already belongs to another grid makes AddRange throw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridColumnsAddRange(object columns, object newColumns)
        {
            ((DataGridViewColumnCollection)columns).AddRange((DataGridViewColumn[])newColumns);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetReadOnly(object grid, bool readOnly)
        {
            ((DataGridView)grid).ReadOnly = readOnly;
        }

        /// <summary>
        /// NullValue is what a cell shows when its value is null or DBNull.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CellStyleSetNullValue(object style, object nullValue)
        {
            ((DataGridViewCellStyle)style).NullValue = nullValue;
        }

        /// <summary>
        /// The selection mode decides whether clicks select cells, full rows or full columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetSelectionMode(object grid, DataGridViewSelectionMode mode)
        {
            ((DataGridView)grid).SelectionMode = mode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        /// <summary>
        /// RowPostPaint is raised after each visible row is painted, so the handler runs once per
        /// row on every repaint and should stay cheap.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridAddRowPostPaint(object grid, object handler)
        {
            ((DataGridView)grid).RowPostPaint += (DataGridViewRowPostPaintEventHandler)handler;
        }

        /// <summary>
        /// SelectionChanged is also raised when selection changes from code, such as rebinding the
        /// data, not only from user clicks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridAddSelectionChanged(object grid, object handler)
        {
            ((DataGridView)grid).SelectionChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Adds a KeyDown handler; with KeyPreview on the form (see FormSetKeyPreview), the form's
        /// own handler sees keys before the focused control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddKeyDown(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        /// <summary>
        /// Items are appended in array order after any existing items.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolStripItemsAddRange(object items, object newItems)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolStripItemSetSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        /// <summary>
        /// Sets the caption for one control on the shared ToolTip; a null or empty caption removes
        /// that control's tooltip.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolTipSetToolTip(object toolTip, object control, object caption)
        {
            ((ToolTip)toolTip).SetToolTip((Control)control, (string)caption);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddTextChanged(object control, object handler)
        {
            ((Control)control).TextChanged += (EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        /// <summary>
        /// The Font object is assigned by reference, and child controls that do not set their own
        /// font inherit it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddDoubleClick(object control, object handler)
        {
            ((Control)control).DoubleClick += (EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        /// <summary>
        /// With AutoSize true, the control sizes itself to its content, so a Size set earlier may
        /// be overridden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetRoyalBlue()
        {
            return Color.RoyalBlue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LinkLabelSetLinkColor(object linkLabel, Color color)
        {
            ((LinkLabel)linkLabel).LinkColor = color;
        }

        /// <summary>
        /// With false, the link label is skipped when tabbing through the form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LinkLabelSetTabStop(object linkLabel, bool tabStop)
        {
            ((LinkLabel)linkLabel).TabStop = tabStop;
        }

        /// <summary>
        /// LinkClicked fires on a click on the link area, and the handler receives which link was
        /// hit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LinkLabelAddLinkClicked(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolStripItemSetName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolStripItemAddClick(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        /// <summary>
        /// CheckedChanged fires when a button becomes checked and when it becomes unchecked, so one
        /// click in a group raises it twice: once on the button turning off, once on the one
        /// turning on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RadioButtonAddCheckedChanged(object radioButton, object handler)
        {
            ((RadioButton)radioButton).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// Returns the live ControlCollection boxed as object; it is meant to be passed to
        /// ControlsAdd.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ControlGetControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding sets the control's parent; a control that already has another parent is moved,
        /// not copied.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlsAdd(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Returns the live item collection for use with ToolStripItemsAddRange.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToolStripGetItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// The SplitButton setters below each take an image key as a string and store it on the
        /// matching state property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetClickedImage(object button, object imageKey)
        {
            ((Dv.WinForm.SplitButton.SplitButton)button).ClickedImage = (string)imageKey;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetContextMenuStrip(object control, object menu)
        {
            ((Control)control).ContextMenuStrip = (ContextMenuStrip)menu;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetDisabledImage(object button, object imageKey)
        {
            ((Dv.WinForm.SplitButton.SplitButton)button).DisabledImage = (string)imageKey;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetHoverImage(object button, object imageKey)
        {
            ((Dv.WinForm.SplitButton.SplitButton)button).HoverImage = (string)imageKey;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetImageAlign(object button, ContentAlignment align)
        {
            ((ButtonBase)button).ImageAlign = align;
        }

        /// <summary>
        /// ImageKey names an entry in the button's ImageList, and setting it clears any ImageIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetImageKey(object button, object imageKey)
        {
            ((ButtonBase)button).ImageKey = (string)imageKey;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetNormalImage(object button, object imageKey)
        {
            ((Dv.WinForm.SplitButton.SplitButton)button).NormalImage = (string)imageKey;
        }

        /// <summary>
        /// TextImageRelation decides where the image sits relative to the text, such as before it
        /// or above it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonAddButtonClick(object button, object handler)
        {
            ((Dv.WinForm.SplitButton.SplitButton)button).ButtonClick += (EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetFocusedImage(object button, object imageKey)
        {
            ((Dv.WinForm.SplitButton.SplitButton)button).FocusedImage = (string)imageKey;
        }

        /// <summary>
        /// DataPropertyName binds the column to the property of that name on each bound item; a
        /// name with no matching property leaves the column empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetDataPropertyName(object column, object propertyName)
        {
            ((DataGridViewColumn)column).DataPropertyName = (string)propertyName;
        }

        /// <summary>
        /// MaxInputLength limits only what a user types while editing; values set from code or data
        /// binding are not cut.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TextBoxColumnSetMaxInputLength(object column, int maxLength)
        {
            ((DataGridViewTextBoxColumn)column).MaxInputLength = maxLength;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetMinimumWidth(object column, int width)
        {
            ((DataGridViewColumn)column).MinimumWidth = width;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetName(object column, object name)
        {
            ((DataGridViewColumn)column).Name = (string)name;
        }

        /// <summary>
        /// AutoSizeMode set to Fill makes the column share leftover width with the other fill
        /// columns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetAutoSizeMode(object column, DataGridViewAutoSizeColumnMode mode)
        {
            ((DataGridViewColumn)column).AutoSizeMode = mode;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetHeaderText(object column, object text)
        {
            ((DataGridViewColumn)column).HeaderText = (string)text;
        }

        /// <summary>
        /// DataGridViewBand covers both rows and columns, so this setter works for either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BandSetReadOnly(object band, bool readOnly)
        {
            ((DataGridViewBand)band).ReadOnly = readOnly;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ContainerSetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer window comes out larger than
        /// this size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormGetControls(object form)
        {
            return ((Control)form).Controls;
        }

        /// <summary>
        /// Returns the value of Resources.AppIcon() boxed as object; FormSetIcon casts it to Icon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormIcon()
        {
            return global::LuckyDraw.Properties.Resources.AppIcon();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        /// <summary>
        /// With true, the form receives key events before the focused control does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetKeyPreview(object form, bool keyPreview)
        {
            ((Form)form).KeyPreview = keyPreview;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetMinimizeBox(object form, bool minimizeBox)
        {
            ((Form)form).MinimizeBox = minimizeBox;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetName(object form, object name)
        {
            ((Control)form).Name = (string)name;
        }

        /// <summary>
        /// With false, no icon is drawn in the title bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetShowIcon(object form, bool showIcon)
        {
            ((Form)form).ShowIcon = showIcon;
        }

        /// <summary>
        /// StartPosition takes effect only when the form is first shown; setting it later does not
        /// move the window.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// Load is raised once, just before the form is shown for the first time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormAddLoad(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddKeyUp(object control, object handler)
        {
            ((Control)control).KeyUp += (KeyEventHandler)handler;
        }

        /// <summary>
        /// EndInit closes a BeginInit on the same component; a component that does not implement
        /// ISupportInitialize throws InvalidCastException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// With false, the layout counter drops but no layout pass runs until one is requested, as
        /// ControlPerformLayout does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlResumeLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlPerformLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Same as ControlResumeLayout, applied to the form as the last step of setup.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormResumeLayout(object form, bool performLayout)
        {
            ((Control)form).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces an immediate layout pass on the form and its children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormPerformLayout(object form)
        {
            ((Control)form).PerformLayout();
        }

        /// <summary>
        /// Parameterless, void delegate type nested in the form; any method with no arguments and
        /// no return value can be bound to it.
        /// </summary>
        private delegate void UiInvoker();
    }
}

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
        /// Every helper takes its arguments as object and casts them inside, so a wrong argument
        /// type fails only at run time with an InvalidCastException, never at compile time.
        /// NoInlining keeps each helper a separate call, so it stays visible in stack traces and to
        /// the profiler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WebClientDownloadString(object b, object e)
        {
            // This blocks the calling thread until the whole response arrives, so call it from a
            // worker, not the UI thread. A network or HTTP failure surfaces as a WebException, and
            // e must already be a Uri, not a string.
            return ((WebClient)b).DownloadString((Uri)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int WxUserListCount(object b)
        {
            // A null list throws here rather than reading as zero, so callers must create the list
            // even when nothing was fetched.
            return ((List<WxUser>)b).Count;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object CreateMd5()
        {
            // Each call returns a new hash object that the caller owns. It is IDisposable, so it
            // should be disposed after use.
            return MD5.Create();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool PersonsIsExistByPhoto(object b, object e)
        {
            // A null photo value casts to a null string without error, and the lookup then decides
            // what null means.
            return ((Persons)b).IsExistByPhoto((string)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WxUserGetPhoto(object b)
        {
            // Photo, NickName and OpenId are read one at a time through separate helpers, so a
            // null user fails on the first read.
            return ((WxUser)b).Photo;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WxUserGetNickName(object b)
        {
            return ((WxUser)b).NickName;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object PersonsAddPhoto(object b, object e, object g)
        {
            // The two strings are passed on in the order received (e then g), so swapping them at
            // the call site silently swaps the stored fields.
            return ((Persons)b).AddPhotoForDraraTix((string)e, (string)g);
        }

        /// <summary>
        /// ReportProgress throws InvalidOperationException unless the worker's
        /// WorkerReportsProgress is true. The number is passed through unchanged, so the caller
        /// keeps it in the percentage range the handler expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void WorkerReportProgress(object b, int e)
        {
            ((BackgroundWorker)b).ReportProgress(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object WxUserGetOpenId(object b)
        {
            return ((WxUser)b).OpenId;
        }

        /// <summary>
        /// Pair this with MainDownloadTimerRun. Stopping without restarting leaves the main
        /// window's downloads paused after this window closes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MainDownloadTimerStop(object b)
        {
            ((frmMain)b).DownloadTimerStop();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult FormShowDialog(object b, object e)
        {
            // The call does not return until the dialog closes, and e becomes the owner window,
            // which keeps the dialog above it. Any timer stopped before this call has to be
            // restarted after it returns, on every path.
            return ((Form)b).ShowDialog((IWin32Window)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MainDownloadTimerRun(object b)
        {
            ((frmMain)b).DownloadTimerRun();
        }

        /// <summary>
        /// Dispose(bool) is reachable here only because this helper belongs to the same class.
        /// Passing true also releases managed components, and it must happen once per form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormDispose(object b, bool e)
        {
            ((frmPerson)b).Dispose(e);
        }

        /// <summary>
        /// SuspendLayout calls nest, and each one needs a matching ResumeLayout, or layout stays
        /// frozen for the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSuspendLayout(object b)
        {
            ((Control)b).SuspendLayout();
        }

        /// <summary>
        /// This has the same body as ControlSuspendLayout. It exists so the form's own suspend
        /// reads separately from its children's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSuspendLayout(object b)
        {
            ((Control)b).SuspendLayout();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetAnchor(object b, AnchorStyles e)
        {
            ((Control)b).Anchor = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetLocation(object b, Point e)
        {
            ((Control)b).Location = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetTabIndex(object b, int e)
        {
            ((Control)b).TabIndex = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetText(object b, object e)
        {
            ((Control)b).Text = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetUseVisualStyleBackColor(object b, bool e)
        {
            ((ButtonBase)b).UseVisualStyleBackColor = e;
        }

        /// <summary>
        /// Event helpers add handlers and never remove them, so running setup twice makes each
        /// handler fire twice per event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddClick(object b, object e)
        {
            ((Control)b).Click += (EventHandler)e;
        }

        /// <summary>
        /// Turning this off removes the blank new-row line at the bottom, so the grid's row count
        /// matches the bound data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetAllowUserToAddRows(object b, bool e)
        {
            ((DataGridView)b).AllowUserToAddRows = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetAllowUserToDeleteRows(object b, bool e)
        {
            ((DataGridView)b).AllowUserToDeleteRows = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetAllowUserToResizeRows(object b, bool e)
        {
            ((DataGridView)b).AllowUserToResizeRows = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetLightCyan()
        {
            return Color.LightCyan;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CellStyleSetBackColor(object b, Color e)
        {
            ((DataGridViewCellStyle)b).BackColor = e;
        }

        /// <summary>
        /// The style object is assigned, not copied, so later edits to the same style object still
        /// change alternate rows.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetAlternatingRowsDefaultCellStyle(object b, object e)
        {
            ((DataGridView)b).AlternatingRowsDefaultCellStyle = (DataGridViewCellStyle)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhite()
        {
            return Color.White;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetBackgroundColor(object b, Color e)
        {
            ((DataGridView)b).BackgroundColor = e;
        }

        /// <summary>
        /// Columns appear in the order of the array, and column names must be unique within the
        /// grid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridColumnsAddRange(object b, object e)
        {
            ((DataGridViewColumnCollection)b).AddRange((DataGridViewColumn[])e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetName(object b, object e)
        {
            ((Control)b).Name = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetReadOnly(object b, bool e)
        {
            ((DataGridView)b).ReadOnly = e;
        }

        /// <summary>
        /// This value is displayed in place of null cell values, so empty data fields do not show
        /// as blank or error cells.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CellStyleSetNullValue(object b, object e)
        {
            ((DataGridViewCellStyle)b).NullValue = e;
        }

        /// <summary>
        /// The selection mode is applied after the columns are added, because full-column modes
        /// reject columns whose sort mode is automatic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridSetSelectionMode(object b, DataGridViewSelectionMode e)
        {
            ((DataGridView)b).SelectionMode = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetSize(object b, Size e)
        {
            ((Control)b).Size = e;
        }

        /// <summary>
        /// RowPostPaint runs for every visible row on every repaint, so work done in its handler
        /// directly affects scrolling speed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridAddRowPostPaint(object b, object e)
        {
            ((DataGridView)b).RowPostPaint += (DataGridViewRowPostPaintEventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void GridAddSelectionChanged(object b, object e)
        {
            ((DataGridView)b).SelectionChanged += (EventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddKeyDown(object b, object e)
        {
            ((Control)b).KeyDown += (KeyEventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolStripItemsAddRange(object b, object e)
        {
            ((ToolStripItemCollection)b).AddRange((ToolStripItem[])e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolStripItemSetSize(object b, Size e)
        {
            ((ToolStripItem)b).Size = e;
        }

        /// <summary>
        /// A tooltip is stored per control, so setting it again replaces the earlier text for that
        /// control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolTipSetToolTip(object b, object e, object g)
        {
            ((ToolTip)b).SetToolTip((Control)e, (string)g);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddTextChanged(object b, object e)
        {
            ((Control)b).TextChanged += (EventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetBackColor(object b, Color e)
        {
            ((Control)b).BackColor = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetFont(object b, object e)
        {
            ((Control)b).Font = (Font)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddDoubleClick(object b, object e)
        {
            ((Control)b).DoubleClick += (EventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetFlatStyle(object b, FlatStyle e)
        {
            ((ButtonBase)b).FlatStyle = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetAutoSize(object b, bool e)
        {
            ((Control)b).AutoSize = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetRoyalBlue()
        {
            return Color.RoyalBlue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LinkLabelSetLinkColor(object b, Color e)
        {
            ((LinkLabel)b).LinkColor = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LinkLabelSetTabStop(object b, bool e)
        {
            ((LinkLabel)b).TabStop = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LinkLabelAddLinkClicked(object b, object e)
        {
            ((LinkLabel)b).LinkClicked += (LinkLabelLinkClickedEventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolStripItemSetName(object b, object e)
        {
            ((ToolStripItem)b).Name = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ToolStripItemAddClick(object b, object e)
        {
            ((ToolStripItem)b).Click += (EventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RadioButtonAddCheckedChanged(object b, object e)
        {
            ((RadioButton)b).CheckedChanged += (EventHandler)e;
        }

        /// <summary>
        /// ControlGetControls and FormGetControls return the live collection, so adding to it
        /// reparents the control right away.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ControlGetControls(object b)
        {
            return ((Control)b).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlsAdd(object b, object e)
        {
            ((Control.ControlCollection)b).Add((Control)e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToolStripGetItems(object b)
        {
            return ((ToolStrip)b).Items;
        }

        /// <summary>
        /// The split button images are set by string key, not by Image object, so each key must
        /// match an entry in the image source the button uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetClickedImage(object b, object e)
        {
            ((Dv.WinForm.SplitButton.SplitButton)b).ClickedImage = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlSetContextMenuStrip(object b, object e)
        {
            ((Control)b).ContextMenuStrip = (ContextMenuStrip)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetDisabledImage(object b, object e)
        {
            ((Dv.WinForm.SplitButton.SplitButton)b).DisabledImage = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetHoverImage(object b, object e)
        {
            ((Dv.WinForm.SplitButton.SplitButton)b).HoverImage = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetImageAlign(object b, ContentAlignment e)
        {
            ((ButtonBase)b).ImageAlign = e;
        }

        /// <summary>
        /// ImageKey selects from the button's ImageList, and a key missing from the list shows no
        /// image rather than raising an error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetImageKey(object b, object e)
        {
            ((ButtonBase)b).ImageKey = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetNormalImage(object b, object e)
        {
            ((Dv.WinForm.SplitButton.SplitButton)b).NormalImage = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ButtonSetTextImageRelation(object b, TextImageRelation e)
        {
            ((ButtonBase)b).TextImageRelation = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonAddButtonClick(object b, object e)
        {
            ((Dv.WinForm.SplitButton.SplitButton)b).ButtonClick += (EventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SplitButtonSetFocusedImage(object b, object e)
        {
            ((Dv.WinForm.SplitButton.SplitButton)b).FocusedImage = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetDataPropertyName(object b, object e)
        {
            ((DataGridViewColumn)b).DataPropertyName = (string)e;
        }

        /// <summary>
        /// This limits only what a user can type into a cell. Values that arrive through data
        /// binding are not truncated.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void TextBoxColumnSetMaxInputLength(object b, int e)
        {
            ((DataGridViewTextBoxColumn)b).MaxInputLength = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetMinimumWidth(object b, int e)
        {
            ((DataGridViewColumn)b).MinimumWidth = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetName(object b, object e)
        {
            ((DataGridViewColumn)b).Name = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetAutoSizeMode(object b, DataGridViewAutoSizeColumnMode e)
        {
            ((DataGridViewColumn)b).AutoSizeMode = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ColumnSetHeaderText(object b, object e)
        {
            ((DataGridViewColumn)b).HeaderText = (string)e;
        }

        /// <summary>
        /// ReadOnly on a single band can make a column read-only even when the grid itself allows
        /// edits.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BandSetReadOnly(object b, bool e)
        {
            ((DataGridViewBand)b).ReadOnly = e;
        }

        /// <summary>
        /// The scale mode has to be set before the client size, because scaling adjusts the size
        /// that is stored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ContainerSetAutoScaleMode(object b, AutoScaleMode e)
        {
            ((ContainerControl)b).AutoScaleMode = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetClientSize(object b, Size e)
        {
            ((Form)b).ClientSize = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FormGetControls(object b)
        {
            return ((Control)b).Controls;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFormIcon()
        {
            // The resource is returned as object and is cast to Icon only in FormSetIcon, so a
            // resource of another type fails there.
            return global::LuckyDraw.Properties.Resources.AppIcon();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetIcon(object b, object e)
        {
            ((Form)b).Icon = (Icon)e;
        }

        /// <summary>
        /// With KeyPreview on, the form's KeyDown and KeyUp handlers run before those of the
        /// focused control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetKeyPreview(object b, bool e)
        {
            ((Form)b).KeyPreview = e;
        }

        /// <summary>
        /// Only the minimize button is hidden here, and the window can still be closed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetMinimizeBox(object b, bool e)
        {
            ((Form)b).MinimizeBox = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetName(object b, object e)
        {
            ((Control)b).Name = (string)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetShowIcon(object b, bool e)
        {
            ((Form)b).ShowIcon = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormSetStartPosition(object b, FormStartPosition e)
        {
            ((Form)b).StartPosition = e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormAddLoad(object b, object e)
        {
            ((Form)b).Load += (EventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlAddKeyUp(object b, object e)
        {
            ((Control)b).KeyUp += (KeyEventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInit(object b)
        {
            ((System.ComponentModel.ISupportInitialize)b).EndInit();
        }

        /// <summary>
        /// Passing false defers layout, and the PerformLayout calls that follow apply it once all
        /// child settings are in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlResumeLayout(object b, bool e)
        {
            ((Control)b).ResumeLayout(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ControlPerformLayout(object b)
        {
            ((Control)b).PerformLayout();
        }

        /// <summary>
        /// Resume the children before the form, in the reverse order of suspending, so the form
        /// lays out with the final child sizes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormResumeLayout(object b, bool e)
        {
            ((Control)b).ResumeLayout(e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void FormPerformLayout(object b)
        {
            ((Control)b).PerformLayout();
        }

        /// <summary>
        /// This delegate carries UI updates through Invoke, because controls may be touched only on
        /// the thread that created them, and the download and import run on a worker.
        /// </summary>
        private delegate void UiInvoker();
    }
}

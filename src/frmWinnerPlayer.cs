/*
 * Shows prize winners as a borderless, vertically scrolling grid. LoadData gets the settings and
 * the prize groups from WinPlayer and lays every group out as SheetInfo rows of CellInfo
 * rectangles in sheet coordinates. Each timer tick draws one frame, either directly into a buffer
 * or through Invalidate, OnPaint and DrawSheet. Both paths share VisibleRowCount, GetFirstCell,
 * DrawRow and AdvanceScroll, which move the sheet up by IntervalPix per frame. Menu items and keys
 * stop the timer, jump between prizes or open the settings, draw a frame and may resume, and
 * closing saves the bounds and the auto-play choice when either changed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using static LuckyDraw.Bll.MainConfigs;

namespace LuckyDraw
{
    public partial class frmWinnerPlayer : Form
    {
        /// <summary>
        /// When true, ticks and paints draw into bufferedGraphics over backgroundBrush instead of
        /// invalidating the form, so InitGraphics must have run before the first frame.
        /// </summary>
        private bool useBufferedGraphics;
        /// <summary>
        /// Holds layout, fonts, brushes and timing from LoadData; menu, drawing and closing
        /// handlers expect LoadData to have set it.
        /// </summary>
        private WinPlayerInfo configInfo;
        /// <summary>
        /// The laid-out rows; LoadData creates it only when there is at least one prize group, and
        /// drawing and StartScroll check it for null or empty.
        /// </summary>
        private SheetInfo sheetInfo;
        /// <summary>
        /// The main window's bounds, copied into configInfo for sizing and subtracted on closing so
        /// the saved location is relative to the main window.
        /// </summary>
        private Rectangle parentRect;
        /// <summary>
        /// Vertical shift in pixels added to every drawn row; it grows more negative each frame and
        /// is reset to 0 when the start row advances or the user jumps to another prize.
        /// </summary>
        private int yOffset;
        /// <summary>
        /// Set on the first MouseEnter, so MouseLeave resumes scrolling only after the pointer has
        /// actually been over the window.
        /// </summary>
        private bool mouseEntered;
        private BufferedGraphicsContext graphicsContext;
        private BufferedGraphics bufferedGraphics;
        /// <summary>
        /// Once set, later InitGraphics calls, including those from SizeChanged and
        /// LocationChanged, return at once, so the brush and buffer keep the size from their first
        /// call.
        /// </summary>
        private Brush backgroundBrush;
        private Rectangle backgroundRect;

        public frmWinnerPlayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// parentRect is the main window's bounds; the board's size and position are taken
        /// relative to it.
        /// </summary>
        public frmWinnerPlayer(Rectangle parentRect)
            : this()
        {
            this.parentRect = parentRect;
        }

        /// <summary>
        /// Win32 imports that OnMouseDown uses to move the window, which has no title bar.
        /// </summary>
        public class MoveWindow
        {
            [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
            public static extern bool ReleaseCapture();

            [DllImport("user32.dll", EntryPoint = "SendMessage")]
            public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);
        }


        private void frmWinnerPlayer_Load(object sender, EventArgs e) //load
        {
            // The main screen is cleared before the board loads its data.
            frmMain.Instance.ClearScreen(false, true);
            LoadData();
            // configInfo stays null when LoadConfig throws inside LoadData, and the steps below
            // would then fail on it.
            if (configInfo == null)
            {
                return;
            }
            configInfo.BackColorRestForWindowsXP();

            if (useBufferedGraphics)
            {
                InitGraphics();
            }
        }

        /// <summary>
        /// Builds the board from scratch: settings and window bounds first, then one title row per
        /// group as required and rows of person cells stacked top to bottom. Any exception turns
        /// the window tomato-coloured and shows the message instead of propagating, so the form
        /// still opens.
        /// </summary>
        private void LoadData()
        {
            try
            {
                var player = new WinPlayer();
                configInfo = player.LoadConfig();
                configInfo.ParentRect = parentRect;
                configInfo.InitFormRectangle();

                Location = configInfo.FormRect.Location;
                Size = configInfo.FormRect.Size;
                timer1.Interval = configInfo.Interval;

                string maxLengthStr;
                // The out parameter returns the longest cell text, stored below before the layout
                // calculations run.
                List<PrizePersonInfo> listInfo = player.LoadBookInfo(configInfo.PrizeOrderAsc, configInfo.PrizeShowWay, configInfo.TitleType, out maxLengthStr);

                configInfo.MaxLengthCellText = maxLengthStr;
                // With no prize groups it returns before creating sheetInfo and before
                // StartScroll, so the timer is not started here.
                if (listInfo.Count == 0)
                {
                    return;
                }
                configInfo.CalcTitleRectangle(configInfo.TitleType > 0);
                configInfo.CalcColumnsAndCellSize();
                configInfo.CalcRows();

                //fill data source 
                //===============
                sheetInfo = new SheetInfo();
                // Running top of the next row in sheet coordinates; each row adds BorderWidth plus
                // its own height, so with BorderWidth 2 and a 30 px title the next row starts at 2
                // + 32 = 34.
                var offsetY = 0;
                foreach (PrizePersonInfo pInfo in listInfo)
                {
                    // With TitleType above 0 every group gets a title row; with TitleType 0 only
                    // the group whose Title equals WinPlayer.NoRecordTitle gets one.
                    if (configInfo.TitleType > 0
                        || (configInfo.TitleType == 0 && pInfo.Title.Equals(WinPlayer.NoRecordTitle)))
                    {
                        var titleCell = new CellInfo(pInfo.Title);
                        titleCell.CellRect = new Rectangle(new Point(configInfo.BorderWidth, configInfo.BorderWidth + offsetY), configInfo.TitleRect.Size);
                        titleCell.TextPoint = configInfo.CalcTitlePoint(pInfo.Title, offsetY);

                        var titleRow = new RowInfo();
                        titleRow.IsTitle = true;
                        titleRow.Cells.Add(titleCell);
                        sheetInfo.Rows.Add(titleRow);

                        offsetY += configInfo.BorderWidth + titleCell.CellRect.Height;
                    }

                    // A group with no people adds at most its title row.
                    if (pInfo.PersonList.Count == 0)
                    {
                        continue;
                    }

                    // Column count is capped at configInfo.Columns but shrinks to the group's
                    // size, so 3 people with Columns 5 give 3 wider cells.
                    int cols;
                    if (pInfo.PersonList.Count < configInfo.Columns)
                    {
                        cols = pInfo.PersonList.Count;
                    }
                    else
                    {
                        cols = configInfo.Columns;
                    }

                    // Rows needed for the group, rounded up: 7 people in 3 columns give 3 rows.
                    var totalRows = (int)Math.Ceiling((float)pInfo.PersonList.Count / (float)cols);
                    // Width left after cols + 1 borders is split evenly with integer division:
                    // form width 700, border 2, 3 columns give (700 - 8) / 3 = 230.
                    var size = new Size((configInfo.FormRect.Width - (cols + 1) * configInfo.BorderWidth) / cols, configInfo.CellSize.Height);

                    for (int row_index = 0; row_index < totalRows; row_index++)
                    {
                        var row = new RowInfo();

                        for (int j = 0; j < cols; j++)
                        {
                            CellInfo cinfo;
                            // Cell j starts after j + 1 borders and j cell widths: with the
                            // numbers above, j = 2 starts at 6 + 460 = 466.
                            var cellRect = new Rectangle(configInfo.BorderWidth * (j + 1) + size.Width * j,
                                                         configInfo.BorderWidth + offsetY, size.Width, size.Height);

                            // True once the 1-based position passes the last person: 7 people in 3
                            // columns, row 2, j = 1 gives 8 > 7.
                            if (row_index * cols + j + 1 > pInfo.PersonList.Count)
                            {
                                //empty cell to fill up the last row
                                cinfo = new CellInfo();
                                cinfo.CellRect = cellRect;
                            }
                            else
                            {
                                //Populate cell data 
                                int index = row_index * cols + j;
                                cinfo = new CellInfo(pInfo.PersonList[index]);
                                cinfo.CellRect = cellRect;
                                // Only TextPoint.X is used when drawing; DrawRow recomputes the
                                // vertical text position from the scrolled top plus RowPadding.
                                int paddingLeft = configInfo.CalcCellPaddingLeft(pInfo.PersonList[index], size.Width);
                                cinfo.TextPoint = new Point(cinfo.CellRect.X + paddingLeft, cinfo.CellRect.Y + configInfo.RowPadding);
                            }

                            row.Cells.Add(cinfo);
                        }
                        //the last cell takes the remaining width
                        row.Cells[cols - 1].CellRect 
                            = new Rectangle(row.Cells[cols - 1].CellRect.Location,
                                 new Size(configInfo.FormRect.Width 
                                    - (size.Width * (cols - 1) + configInfo.BorderWidth * (cols + 1))
                                    ,
                                   size.Height));
                        
                        sheetInfo.Rows.Add(row);
                        offsetY += configInfo.BorderWidth + size.Height;
                    }
                }
                // Tag keeps the value as loaded so FormClosing can tell whether the user toggled
                // auto-play.
                mnuAutoPlay.Checked = configInfo.AutoPlay;
                mnuAutoPlay.Tag = configInfo.AutoPlay;
                StartScroll();
            }
            catch (Exception error)
            {
                BackColor = Color.Tomato;
                MessageBox.Show(error.Message);
            }
        }

        /// <summary>
        /// Also called directly with null arguments by menu and key handlers to draw one frame at
        /// once; every drawn frame also advances the scroll by one step.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (useBufferedGraphics)
            {
                RenderBuffered();
            }
            else
            {
                Invalidate();
            }
        }

        /// <summary>
        /// Any repaint, not only a tick, goes through DrawSheet or RenderBuffered and so also
        /// advances the scroll by one step.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            if (DesignMode)
            {
                return;
            }

            if (sheetInfo == null || sheetInfo.Rows.Count <= 0)
            {
                return;
            }

            if (useBufferedGraphics)
            {
                RenderBuffered();
            }
            else
            {
                DrawSheet(pe.Graphics);
            }
        }

        /// <summary>
        /// Clearing to BorderColor makes the gaps between cell rectangles show as borders, then
        /// rows are drawn from ScrollStartRowIndex on.
        /// </summary>
        private void DrawSheet(Graphics g)
        {
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.CompositingQuality = CompositingQuality.GammaCorrected;
            g.Clear(configInfo.BorderColor);

            int totalRows = VisibleRowCount();
            CellInfo firstCell = GetFirstCell();

            for (int i = 0; i < totalRows; i++)
            {
                // Drawing stops at the end of the sheet; rows from the top are not drawn below it
                // within the same frame.
                if (sheetInfo.ScrollStartRowIndex + i == sheetInfo.Rows.Count)
                {
                    break;
                }
                DrawRow(g, sheetInfo.Rows[sheetInfo.ScrollStartRowIndex + i], firstCell);
            }

            AdvanceScroll(firstCell);
        }

        /// <summary>
        /// Same steps as DrawSheet, but the frame starts from backgroundBrush and is built
        /// off-screen, then Render copies it to the window; bufferedGraphics must already be
        /// allocated by InitGraphics.
        /// </summary>
        private void RenderBuffered()
        {
            var g = bufferedGraphics.Graphics;
            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            g.FillRectangle(backgroundBrush, backgroundRect);

            int totalRows = VisibleRowCount();
            CellInfo firstCell = GetFirstCell();

            for (int i = 0; i < totalRows; i++)
            {
                if (sheetInfo.ScrollStartRowIndex + i == sheetInfo.Rows.Count)
                {
                    break;
                }
                DrawRow(g, sheetInfo.Rows[sheetInfo.ScrollStartRowIndex + i], firstCell);
            }

            AdvanceScroll(firstCell);
            bufferedGraphics.Render();
        }

        /// <summary>
        /// Rows left from the start row, capped at configInfo.Rows, plus two: with 10 rows, start 7
        /// and Rows 5 it returns 3 + 2 = 5, and the drawing loops stop at the sheet's end. The
        /// extra rows cover the rows that come into view below while yOffset shifts everything up.
        /// </summary>
        private int VisibleRowCount()
        {
            int totalRows = sheetInfo.Rows.Count - sheetInfo.ScrollStartRowIndex;
            totalRows = totalRows > configInfo.Rows ? configInfo.Rows : totalRows;
            totalRows += 2; //sacrifice 2 rows
            return totalRows;
        }

        /// <summary>
        /// The start row's first cell is the anchor every drawn row is placed against.
        /// </summary>
        private CellInfo GetFirstCell()
        {
            if (sheetInfo.Rows[sheetInfo.ScrollStartRowIndex].Cells.Count > 0)
            {
                return sheetInfo.Rows[sheetInfo.ScrollStartRowIndex].Cells[0];
            }
            return null;
        }

        /// <summary>
        /// Maps sheet Y to window Y by subtracting the anchor's Y and adding yOffset: a cell at 100
        /// with anchor 34 and yOffset -5 is drawn at 61.
        /// </summary>
        private void DrawRow(Graphics g, RowInfo rInfo, CellInfo firstCell)
        {
            foreach (CellInfo c in rInfo.Cells)
            {
                int top = c.CellRect.Y - firstCell.CellRect.Y + yOffset;
                if (rInfo.IsTitle)
                {
                    g.FillRectangle(configInfo.TitleBackBrush, c.CellRect.X, top, c.CellRect.Width, c.CellRect.Height);
                    g.DrawString(c.Text, configInfo.TitleFont, configInfo.TitleBrush, c.TextPoint.X, top + configInfo.RowPadding);
                }
                else
                {
                    g.FillRectangle(configInfo.CellBackBrush, c.CellRect.X, top, c.CellRect.Width, c.CellRect.Height);
                    g.DrawString(c.Text, configInfo.TextFont, configInfo.TextBrush, c.TextPoint.X, top + configInfo.RowPadding);
                }
            }
        }

        /// <summary>
        /// Each frame moves up by IntervalPix; once the shift exceeds the anchor cell's height the
        /// start row advances and the shift restarts at 0. With IntervalPix 2 and height 30, frame
        /// 15 reaches -30 and keeps going, frame 16 reaches -32 and advances.
        /// </summary>
        private void AdvanceScroll(CellInfo firstCell)
        {
            yOffset -= configInfo.IntervalPix;
            if (firstCell == null)
            {
                return;
            }
            if (Math.Abs(yOffset) <= firstCell.CellRect.Height)
            {
                return;
            }
            yOffset = 0;
            sheetInfo.ScrollStartRowIndex = sheetInfo.ScrollStartRowIndex + 1;
            if (sheetInfo.ScrollStartRowIndex == sheetInfo.Rows.Count)
            {
                //either loop;or bottom;
                sheetInfo.ScrollStartRowIndex = 0;
            }
        }

        /// <summary>
        /// Starts the timer only when there are rows and auto-play is checked; otherwise the board
        /// stays still.
        /// </summary>
        private void StartScroll()
        {
            if (sheetInfo == null || sheetInfo.Rows.Count <= 0)
            {
                return;
            }
            if (mnuAutoPlay.Checked)
            {
                timer1.Start();
            }
        }

        /// <summary>
        /// Every item stops the timer first and is recognised by the same Name strings set in
        /// InitializeComponent. Apart from auto-play, restarting is left to the caller, such as the
        /// context menu's Closed handler.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            var item = (ToolStripMenuItem)sender;
            timer1.Stop();
            string name = item.Name;

            if (name == jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38434))
            {
                // TopMost is dropped so the dialog can appear above the board, and FormRect takes
                // the current bounds so the dialog works on where the window really is.
                TopMost = false;
                configInfo.FormRect = new Rectangle(Location, Size);
                configInfo.ResetOffset();
                if (new frmWinnerPlayerSet(configInfo).ShowDialog() == DialogResult.OK)
                {
                    // On OK the whole sheet is rebuilt, which can start the timer again through
                    // StartScroll.
                    LoadData();
                }
                TopMost = true;
                yOffset = 0;
                timer1_Tick(null, null);
            }
            else if (name == jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38450))
            {
                // yOffset is cleared before the jump so the new start row is drawn unshifted.
                yOffset = 0;
                if (sheetInfo != null)
                {
                    sheetInfo.PrevPrize();
                }
                timer1_Tick(null, null);
            }
            else if (name == jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38478))
            {
                yOffset = 0;
                if (sheetInfo != null)
                {
                    sheetInfo.NextPrize();
                }
                timer1_Tick(null, null);
            }
            else if (name == jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38506))
            {
                // Tag is left as loaded, so FormClosing can detect the change; when unchecked the
                // timer stays stopped from the top of this method.
                mnuAutoPlay.Checked = !mnuAutoPlay.Checked;
                configInfo.AutoPlay = mnuAutoPlay.Checked;
                if (mnuAutoPlay.Checked)
                {
                    StartScroll();
                }
            }
            else if (name == jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(23016))
            {
                Close();
            }
        }

        private void frmWinnerPlayer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach it whatever control has focus.
        /// </summary>
        private void frmWinnerPlayer_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                timer1.Stop();
                Close();
                return;
            }

            if (e.KeyCode == Keys.Space)
            {
                // Space pauses or resumes the timer directly without changing the auto-play
                // setting.
                timer1.Enabled = !timer1.Enabled;
                return;
            }

            // Down or Right go to the next prize, Up or Left to the previous, PageDown (Keys.Next)
            // to the last and PageUp (Keys.Prior) to the first, then a frame is drawn and
            // scrolling resumes if auto-play is on.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Left || e.KeyCode == Keys.Next || e.KeyCode == Keys.Prior)
            {
                timer1.Stop();
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
                {
                    menuItem_Click(mnuNextPrize, null);
                }
                else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
                {
                    menuItem_Click(mnuPrevPrize, null);
                }
                else if (e.KeyCode == Keys.Next && sheetInfo != null)
                {
                    sheetInfo.LastPrize();
                }
                else if (e.KeyCode == Keys.Prior && sheetInfo != null)
                {
                    sheetInfo.FirstPrize();
                }
                yOffset = 0;
                timer1_Tick(null, null);
                StartScroll();
                return;
            }

            // The configured PlayWinner shortcut also closes the board.
            if (e.KeyCode == MainConfigs.Config.ShortKey.PlayWinner)
            {
                timer1.Stop();
                Close();
                return;
            }

            // P, Pause and Scroll Lock toggle auto-play through the same path as the menu item.
            if (e.KeyCode == Keys.P || e.KeyCode == Keys.Pause || e.KeyCode == Keys.Scroll)
            {
                menuItem_Click(mnuAutoPlay, null);
                return;
            }

            if (e.KeyCode == Keys.S)
            {
                menuItem_Click(mnuSetting, null);
                return;
            }

            // M toggles the context menu, showing it at the window's corner when that corner lies
            // within the screen's width and height from the origin, else at (200, 200).
            if (e.KeyCode == Keys.M)
            {
                if (contextMenuStrip1.Visible)
                {
                    contextMenuStrip1.Visible = false;
                    return;
                }

                var menuPoint = new Point(200, 200);
                var location = Location;
                var screenBounds = Screen.FromControl(this).Bounds;
                if (location.X >= 0 && location.X <= screenBounds.Width
                    && location.Y >= 0 && location.Y <= screenBounds.Height)
                {
                    menuPoint = Location;
                }
                contextMenuStrip1.Show(menuPoint);
            }
        }

        /// <summary>
        /// 0x112 is WM_SYSCOMMAND; with 0xF012 it is the common idiom that lets Windows move the
        /// borderless window while the button is held.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            MoveWindow.ReleaseCapture();
            MoveWindow.SendMessage(Handle, 0x112, 0xf012, 0);
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Hovering pauses scrolling; MouseLeave resumes it only when auto-play is on.
        /// </summary>
        private void frmWinnerPlayer_MouseEnter(object sender, EventArgs e)
        {
            mouseEntered = true;
            timer1.Stop();
        }

        private void frmWinnerPlayer_MouseLeave(object sender, EventArgs e)
        {
            if (mnuAutoPlay.Checked && mouseEntered)
            {
                StartScroll();
            }
        }

        /// <summary>
        /// Builds the background brush once: an existing BackgroundImage is zoomed to the window
        /// and cut at its Left and Top, otherwise the screen under the window is captured. The
        /// result becomes BackgroundImage, and the buffer is allocated for the form's
        /// DisplayRectangle.
        /// </summary>
        public void InitGraphics()
        {
            if (backgroundBrush != null)
            {
                return;
            }

            backgroundRect = new Rectangle(0, 0, Width, Height);
            Bitmap bmp = null;
            if (BackgroundImage != null)
            {
                bmp = (Bitmap)BackgroundImage;
                bmp = (Bitmap)ImagePro.PicZoom(bmp, Width, Height);
                bmp = (Bitmap)ImagePro.PicCut(bmp, Left, Top, Width, Height);
            }
            else
            {
                bmp = captureScreen(Location.X, Location.Y, Width, Height);
            }
            BackgroundImage = bmp;

            if (bmp == null)
            {
                // Falls back to a plain brush in the form colour when no bitmap came back.
                backgroundBrush = new SolidBrush(BackColor);
            }
            else
            {
                backgroundBrush = new TextureBrush(bmp);
            }

            graphicsContext = BufferedGraphicsManager.Current;
            bufferedGraphics = graphicsContext.Allocate(CreateGraphics(), DisplayRectangle);
        }

        /// <summary>
        /// The Graphics is disposed in finally even if the copy throws; the returned bitmap belongs
        /// to the caller.
        /// </summary>
        public static Bitmap captureScreen(int x, int y, int width, int height)
        {
            Bitmap img = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(img);
            try
            {
                g.CopyFromScreen(new Point(x, y), new Point(0, 0), img.Size);
            }
            finally
            {
                g.Dispose();
            }
            return img;
        }

        /// <summary>
        /// Closing the menu resumes scrolling only when there are rows and auto-play is on,
        /// matching the pause when it opens.
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            StartScroll();
        }

        private void contextMenuStrip1_Opened(object sender, EventArgs e)
        {
            timer1.Stop();
        }

        /// <summary>
        /// Saves only when the window moved or was resized, or auto-play differs from the loaded
        /// value in Tag; a null Tag with unchanged bounds saves nothing. The location is stored
        /// relative to the main window: at (900, 50) with the main window at (100, 0) it saves
        /// (800, 50).
        /// </summary>
        private void frmWinnerPlayer_FormClosing(object sender, FormClosingEventArgs e)
        {
            Rectangle rect = configInfo.FormRect;
            if (rect.Location == Location && Size == configInfo.FormRect.Size)
            {
                if (mnuAutoPlay.Tag == null)
                {
                    return;
                }
                if ((bool)mnuAutoPlay.Tag == mnuAutoPlay.Checked)
                {
                    return;
                }
            }

            var location = new Point(Location.X - parentRect.X, Location.Y - parentRect.Y);
            new WinPlayer().SavePlayerFormLocation(new Rectangle(location, Size), mnuAutoPlay.Checked);
        }

        /// <summary>
        /// Re-runs InitGraphics after a resize when buffering is on; LocationChanged does the same
        /// after a move.
        /// </summary>
        private void frmWinnerPlayer_SizeChanged(object sender, EventArgs e)
        {
            if (useBufferedGraphics)
            {
                InitGraphics();
            }
        }

        private void frmWinnerPlayer_LocationChanged(object sender, EventArgs e)
        {
            if (useBufferedGraphics)
            {
                InitGraphics();
            }
        }
    }
}

/*
 * Runs the draw on screen. Start keeps the prize and the person pool, sets up the cells and starts
 * a timer whose ticks show a new random pick. Stop ends the rolling and chooses the winners, using
 * the preset ones first. It saves and exports them, removes them from the pool, moves the prize to
 * its next batch and shows them. InitGraphics splits the panel into one cell per person of the
 * current batch and sizes a font for the longest text, and OnPaint draws shownList into those
 * cells. Stop depends on the prize and pool that Start stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// 滚动抽奖面板：开始后在面板中滚动显示候选人员，停止时抽出本轮中奖人员，保存并显示。
    /// </summary>
    public class JumpPanel : Panel
    {
        /// <summary>
        /// Gap in pixels between cells, both across and down, used in every layout calculation.
        /// </summary>
        private const int CellSpace = 10;
        /// <summary>
        /// A single shared generator, so picks made in quick succession don't come from generators
        /// seeded with the same time.
        /// </summary>
        private static readonly Random random = new Random();
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and can call Invalidate directly.
        /// </summary>
        private readonly Timer timer = new Timer();
        private PrizeInfo prizeInfo;
        private List<PersonInfo> personList;
        /// <summary>
        /// The names shown now: a rolling pick while running, the winners after a stop.
        /// </summary>
        private List<PersonInfo> shownList;
        /// <summary>
        /// One rectangle per person of the current batch, rebuilt by InitGraphics; OnPaint draws no
        /// more names than there are cells.
        /// </summary>
        private List<Rectangle> cells = new List<Rectangle>();
        /// <summary>
        /// Stays null until the first InitGraphics, and OnPaint draws no names while it is null.
        /// </summary>
        private Font cellFont;
        private bool showScrollText;

        public float MinFontSize { get; set; }
        public float MaxFontSize { get; set; }
        public StringAlignment TextAlign { get; set; }
        /// <summary>
        /// 最长的显示文字，用于计算字号；为空时重新计算。
        /// </summary>
        public string LongestBeat { get; set; }
        /// <summary>
        /// True only between Start and Stop; Stop returns at once when it is false, so a second
        /// Stop does not draw again.
        /// </summary>
        public bool Running { get; private set; }

        /// <summary>
        /// Tick period in milliseconds; the constructor sets it to 50.
        /// </summary>
        public int TmrInterval
        {
            set { timer.Interval = value; }
        }

        public bool TmrEnabled
        {
            get { return timer.Enabled; }
            set { timer.Enabled = value; }
        }

        /// <summary>
        /// Shows a sample text in the panel, so that its area can be seen while designing the layout.
        /// </summary>
        public bool ShowScrollText
        {
            set
            {
                showScrollText = value;
                Invalidate();
            }
        }

        public JumpPanel()
        {
            MinFontSize = 12F;
            MaxFontSize = 72F;
            TextAlign = StringAlignment.Center;
            LongestBeat = string.Empty;
            this.DoubleBuffered = true;
            // User painting with double buffering draws each frame off screen, which keeps the
            // panel from flickering as it is redrawn every tick.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            timer.Interval = 50;
            timer.Tick += new EventHandler(OnTimerTick);
        }

        /// <summary>
        /// 开始滚动本轮的候选人员
        /// </summary>
        public void Start(ref PrizeInfo prize, ref List<PersonInfo> persons, int perGroupWinCount)
        {
            this.prizeInfo = prize;
            // The panel keeps the caller's list object, so the RemoveAll in Stop shrinks that same
            // list.
            this.personList = persons;
            // The longest text is measured again only when the flag is set or none is stored yet;
            // clearing the flag lets later rounds reuse it.
            if (Persons.ReCalcJumpFontSize || string.IsNullOrEmpty(LongestBeat))
            {
                Persons.ReCalcJumpFontSize = false;
                LongestBeat = GetLongestText(persons);
            }
            // Cells are laid out before the timer runs, so the first tick has places to draw into.
            InitGraphics();
            Running = true;
            timer.Start();
        }

        /// <summary>
        /// 停止滚动，抽出、保存并显示本轮中奖人员
        /// </summary>
        public void Stop()
        {
            if (!Running)
            {
                return;
            }
            // The timer stops before the pick, so no tick can overwrite the winners in shownList.
            timer.Stop();
            Running = false;
            List<PersonInfo> winners = PickWinners();
            // An empty pick skips saving, export and the win sound, but the batch still advances
            // below.
            if (winners.Count > 0)
            {
                new Persons().SaveWinners(prizeInfo, winners);
                new WinnerResultPro(prizeInfo, winners).Export();
                // Pool entries are matched by PersonNo, so an entry with a winner's number leaves
                // the pool even when the winner is a separate preset object.
                personList.RemoveAll(delegate(PersonInfo person)
                {
                    return winners.Exists(delegate(PersonInfo winner) { return winner.PersonNo == person.PersonNo; });
                });
                Bll.Player.PlayHelper.PlayWin();
            }
            // Advances even when nobody was drawn, so the next round uses the next batch.
            prizeInfo.BatchIndex++;
            shownList = winners;
            Invalidate();
        }

        /// <summary>
        /// The preset winners of this round when there are any, otherwise as many persons of the pool
        /// as the round draws, picked at random.
        /// </summary>
        private List<PersonInfo> PickWinners()
        {
            int count = prizeInfo.CurrentBatchCount;
            // Presets are used only when this batch has a non-empty entry, and no random names are
            // added to them: 5 presets for a count of 3 give the first 3, and 2 presets give just
            // those 2.
            if (prizeInfo.FixWinnerItemList.Count > prizeInfo.BatchIndex && prizeInfo.FixWinnerItemList[prizeInfo.BatchIndex].Count > 0)
            {
                List<PersonInfo> fixList = prizeInfo.FixWinnerItemList[prizeInfo.BatchIndex];
                return fixList.GetRange(0, Math.Min(count, fixList.Count));
            }
            return PickRandom(count);
        }

        private List<PersonInfo> PickRandom(int count)
        {
            // Works on a copy, so personList is untouched; each pick leaves the copy, so there are
            // no repeats. A count of 5 with 3 persons yields 3.
            List<PersonInfo> pool = new List<PersonInfo>(personList);
            List<PersonInfo> result = new List<PersonInfo>();
            while (result.Count < count && pool.Count > 0)
            {
                int index = random.Next(pool.Count);
                result.Add(pool[index]);
                pool.RemoveAt(index);
            }
            return result;
        }

        public void ClearWinner()
        {
            shownList = null;
            Invalidate();
        }

        /// <summary>
        /// 重新计算显示区域（大小或背景改变后）
        /// </summary>
        public void InitGraphics()
        {
            cells.Clear();
            // At least one cell: 1 with no prize or once every batch is done; otherwise the batch
            // count, and a count of 0 also becomes 1.
            int count = prizeInfo == null || prizeInfo.BatchIndex >= prizeInfo.BatchItems.Count ? 1 : Math.Max(prizeInfo.CurrentBatchCount, 1);
            // A fixed four-digit sample sizes the font when no longest text is known.
            string longest = string.IsNullOrEmpty(LongestBeat) ? "8888" : LongestBeat;
            Font baseFont = (prizeInfo == null ? null : prizeInfo.GetFont()) ?? this.Font;
            Font minFont = new Font(baseFont.FontFamily, MinFontSize, baseFont.Style);
            // A column count set on the prize wins; otherwise CalcPro works one out from the
            // minimum font.
            int columns = prizeInfo != null && prizeInfo.JumpColumns > 0 ? prizeInfo.JumpColumns : CalcPro.CalcColumns(longest, count, minFont, CellSpace, Width, Height);
            // Clamped to 1 to count columns, so no columns stay empty.
            columns = Math.Max(1, Math.Min(columns, count));
            int rows = (int)Math.Ceiling((float)count / columns);
            // Example: 10 cells in 4 columns give 3 rows; a 430×320 panel gives cells of
            // (430-30)/4 = 100 by (320-20)/3 = 100. The Max with 1 keeps a tiny panel from giving
            // zero or negative sizes.
            Size cellSize = new Size(Math.Max((Width - (columns - 1) * CellSpace) / columns, 1), Math.Max((Height - (rows - 1) * CellSpace) / rows, 1));
            cellFont = new Font(baseFont.FontFamily, CalcPro.CalcFontSize(longest, baseFont, MinFontSize, MaxFontSize, cellSize), baseFont.Style);
            Point first = CalcPro.CalcElePoint(rows, columns, CellSpace, CellSpace, cellSize, Size);
            foreach (Point point in CalcPro.CalcCellsPoint(rows, columns, CellSpace, CellSpace, new Rectangle(first, cellSize), count))
            {
                cells.Add(new Rectangle(point, cellSize));
            }
            Invalidate();
        }

        /// <summary>
        /// 清除显示的人员（clear 为真时）并重画面板
        /// </summary>
        public void FillBgColorToDrawImg(bool clear)
        {
            if (clear)
            {
                shownList = null;
            }
            Invalidate();
        }

        /// <summary>
        /// 读取滚动面板的界面设置（配置文件的 JumpPanel 节点）
        /// </summary>
        public void ReadConfigInfo()
        {
            XmlNode node = MainConfigs.XmlDoc.DocumentElement.SelectSingleNode("JumpPanel");
            if (node == null)
            {
                return;
            }
            try
            {
                // Each read passes the current value as its fallback; a bad value stops the block
                // and is logged, and the values set before it stay.
                Location = new Point(int.Parse(XmlHelper.GetString(node, "X", Left.ToString())), int.Parse(XmlHelper.GetString(node, "Y", Top.ToString())));
                Size = new Size(int.Parse(XmlHelper.GetString(node, "Width", Width.ToString())), int.Parse(XmlHelper.GetString(node, "Height", Height.ToString())));
                TextAlign = (StringAlignment)Enum.Parse(typeof(StringAlignment), XmlHelper.GetString(node, "TextAlign", TextAlign.ToString()));
                FontStyle style = FontStyle.Regular;
                if (bool.Parse(XmlHelper.GetString(node, "Bold", Font.Bold.ToString()))) style |= FontStyle.Bold;
                if (bool.Parse(XmlHelper.GetString(node, "Italic", Font.Italic.ToString()))) style |= FontStyle.Italic;
                if (bool.Parse(XmlHelper.GetString(node, "Underline", Font.Underline.ToString()))) style |= FontStyle.Underline;
                // Only the family and style come from the file; the size stays the current one.
                Font = new Font(XmlHelper.GetString(node, "FontAttr", Font.FontFamily.Name), Font.Size, style);
                ForeColor = ColorTranslator.FromHtml(XmlHelper.GetString(node, "ForeColor", ColorTranslator.ToHtml(ForeColor)));
                BackColor = ColorTranslator.FromHtml(XmlHelper.GetString(node, "BackColor", ColorTranslator.ToHtml(BackColor)));
                MinFontSize = float.Parse(XmlHelper.GetString(node, "MinFontSize", MinFontSize.ToString()));
                MaxFontSize = float.Parse(XmlHelper.GetString(node, "MaxFontSize", MaxFontSize.ToString()));
                Visible = bool.Parse(XmlHelper.GetString(node, "Visible", Visible.ToString()));
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // Ticks do nothing when there is no prize or when every batch is done.
            if (prizeInfo != null && prizeInfo.BatchIndex < prizeInfo.BatchItems.Count)
            {
                // Each tick shows a fresh random pick of the whole pool without removing anyone.
                shownList = PickRandom(prizeInfo.CurrentBatchCount);
                Invalidate();
            }
        }

        private static string GetLongestText(List<PersonInfo> persons)
        {
            string longest = string.Empty;
            foreach (PersonInfo person in persons)
            {
                // Uses the same text as OnPaint, the masked number when there is one, so the
                // measured text matches the drawn text.
                string shownNo = person.PrivacyNo ?? person.PersonNo;
                if (shownNo != null && shownNo.Length > longest.Length)
                {
                    longest = shownNo;
                }
            }
            return longest;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // A resize rebuilds the cells and the font to fit the new size.
            InitGraphics();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StringFormat format = new StringFormat();
            format.Alignment = TextAlign;
            format.LineAlignment = StringAlignment.Center;
            using (Brush brush = new SolidBrush(ForeColor))
            {
                if (showScrollText)
                {
                    // The design outline is a grey border with the panel's Name in it, drawn even
                    // when no names are shown.
                    e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
                    e.Graphics.DrawString(Name, Font, brush, ClientRectangle, format);
                }
                // Nothing more to draw before the first layout, or after ClearWinner or a clearing
                // FillBgColorToDrawImg.
                if (shownList == null || cellFont == null)
                {
                    return;
                }
                for (int i = 0; i < shownList.Count && i < cells.Count; i++)
                {
                    PersonInfo person = shownList[i];
                    if (MainConfigs.Config.IsPhotoDraw && !string.IsNullOrEmpty(person.Photo))
                    {
                        Rectangle photoRect = cells[i];
                        // The photo gives up one font line at the bottom of its cell, and the name
                        // goes into that strip.
                        photoRect.Height -= cellFont.Height;
                        PhotoPro.DrawPhoto(e.Graphics, person.Photo, photoRect, MainConfigs.Config.PhotoInfo.SizeMode);
                        if (MainConfigs.Config.PhotoInfo.NameVisible)
                        {
                            e.Graphics.DrawString(person.PrivacyNo ?? person.PersonNo, cellFont, brush, new Rectangle(cells[i].X, photoRect.Bottom, cells[i].Width, cellFont.Height), format);
                        }
                        continue;
                    }
                    // Without a photo, the text is centred vertically in the whole cell.
                    e.Graphics.DrawString(person.PrivacyNo ?? person.PersonNo, cellFont, brush, cells[i], format);
                }
            }
        }
    }
}

/*
 * Prints a draw's winner list as a ruled table, with an optional centred title on the first page.
 * Print sets fonts, page bounds and row height, then prints the document PrintCount times. For
 * each copy it resets the page and person counters, and the PrintPage handler lays out one page
 * per call. The first page call measures the cells through PreCalcData, and the column count fills
 * in if it is still zero. Later calls reuse the stored widths and row counts. Each page then picks
 * up at the next unprinted person and sets HasMorePages until the list runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
namespace LuckyDraw.Bll
{
    public class PrintWinner
    {
        /// <summary>
        /// People printed in list order; the index of the next one to print is kept in CurPID
        /// between page calls.
        /// </summary>
        List<PersonInfo> persons;
        /// <summary>
        /// Lowest usable Y on the page: the bottom of the default page bounds minus 20.
        /// </summary>
        int endY;

        int PageWidth;
        int CurPID;
        int PrintIndex;

        /// <summary>
        /// Cell widths in groups of three per table column (serial, Column2Name, Column3Name); for
        /// two columns the layout is [sn, c2, c3, sn, c2, c3].
        /// </summary>
        int[] MaxCellInfo;
        int hgap = 6;
        int LineHeight;
        int TableWidth;
        Pen SplitLinePen = new Pen(Brushes.Black, 1);
        /// <summary>
        /// Data rows per table column on the current page, not counting the header row.
        /// </summary>
        int PageRows;

        int _MarginTop = 35;
        int _MarginLeft = 35;
        public int MarginTop
        {
            get { return _MarginTop; }
            set { _MarginTop = value; }
        }
        public int MarginLeft
        {
            get { return _MarginLeft; }
            set { _MarginLeft = value; }
        }

        public Font textFont = new Font("Arial", 12);
        public Font headFont;
        Font titleFont;
        public Font TextFont
        {
            get { return textFont; }
            set { textFont = value; }
        }

        int _ColCount;
        public int Columns
        {
            get { return this._ColCount; }
            set { this._ColCount = value; }
        }

        string column2name;
        string column3name;
        public string Column2Name
        {
            get { return column2name; }
            set { column2name = value; }
        }
        public string Column3Name
        {
            get { return column3name; }
            set { column3name = value; }
        }

        int _printcount;
        public int PrintCount
        {
            get { return _printcount; }
            set { _printcount = value; }
        }

        string Items;
        public PrintWinner(string _titles, List<PersonInfo> _personList)
        {
            Items = String.Empty;
            Items = _titles;
            persons = _personList;
        }
        public void Print()
        {
            PrintDocument document = new PrintDocument();
            try
            {
                // PrintIndex 0 makes the first page handler draw the title and measure cells.
                PrintIndex = 0;
                titleFont = titleFont ?? new Font("Arial", textFont.Size * 1.5f, FontStyle.Bold);
                headFont = new Font(textFont.FontFamily, textFont.Size, FontStyle.Bold);
                document.PrintController = new StandardPrintController();
                document.OriginAtMargins = false;
                document.PrintPage += new PrintPageEventHandler(theDocument_PrintPage);

                document.PrinterSettings.GetHdevmode(document.DefaultPageSettings);
                // The margin gaps are subtracted from the printer's full page bounds.
                endY = document.PrinterSettings.DefaultPageSettings.Bounds.Bottom - 20;
                PageWidth = document.PrinterSettings.DefaultPageSettings.Bounds.Right - 40;
                // One row is the text height plus hgap above and below it.
                LineHeight = textFont.Height + hgap * 2;

                for (int k = 0; k < PrintCount; k++)
                {
                    // Resetting both counters for each copy makes every copy start at the first
                    // person and restart page numbering at 1.
                    CurPID = 0;
                    PrintIndex = 0;
                    document.Print();
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
            // The document is disposed even after a logged exception, since the catch does not
            // rethrow.
            document.Dispose();
        }

        /// <summary>
        /// Widest measured PersonNo in pixels; the result is 0 for an empty list.
        /// </summary>
        int GetMaxPersonNoWidth(PrintPageEventArgs e)
        {
            int MaxWidth = 0;
            int lineWidth;
            foreach (PersonInfo person in persons)
            {
                SizeF s = e.Graphics.MeasureString(person.PersonNo, textFont);
                lineWidth = Convert.ToInt32(s.Width);
                if (lineWidth > MaxWidth)
                    MaxWidth = lineWidth;
            }
            return MaxWidth;
        }

        /// <summary>
        /// Fills MaxCellInfo and TableWidth; it needs a live Graphics, so it runs only inside the
        /// first page handler.
        /// </summary>
        int[] PreCalcData(PrintPageEventArgs e)
        {
            int i;
            int SNWidth, COlPbjWidth, PersonNoWidth, lineWidth;
            SizeF s;

            TableWidth = 0;

            s = e.Graphics.MeasureString(persons.Count.ToString(), textFont);
            SNWidth = Convert.ToInt32(s.Width) + hgap * 2;

            // The serial column is at least as wide as this fixed string, which is also drawn as
            // that column's header.
            s = e.Graphics.MeasureString("4005234", textFont);
            lineWidth = Convert.ToInt32(s.Width) + hgap * 2;
            if (lineWidth > SNWidth)
                SNWidth = lineWidth;

            COlPbjWidth = GetMaxPersonNoWidth(e) + hgap * 2;
            s = e.Graphics.MeasureString(Column2Name, textFont);
            lineWidth = Convert.ToInt32(s.Width) + hgap * 2;
            if (lineWidth > COlPbjWidth)
                COlPbjWidth = lineWidth;

            PersonNoWidth = GetMaxPersonNoWidth(e) + hgap * 2;
            s = e.Graphics.MeasureString(Column3Name, textFont);
            // The header text width is scaled by 1.5 before padding.
            lineWidth = Convert.ToInt32(s.Width * 1.5) + hgap * 2;
            if (lineWidth > PersonNoWidth)
                PersonNoWidth = lineWidth;

            // Columns is only estimated when unset, and it keeps its value for later copies.
            if (Columns == 0)
                Columns = (PageWidth - 2 * MarginLeft) / (SNWidth + COlPbjWidth + PersonNoWidth + hgap * 6 + 3);

            // The second cell takes all leftover width. For example, a usable width of 717,
            // Columns 2, SN 40 and PersonNo 90 with hgap 6 give 358 - 52 - 102 = 204.
            COlPbjWidth = (PageWidth - 2 * MarginLeft) / Columns - (SNWidth + hgap * 2) - (PersonNoWidth + hgap * 2);

            MaxCellInfo = new int[Columns * 3];
            for (i = 0; i < MaxCellInfo.Length; i++)
            {
                if (i % 3 == 0)
                    MaxCellInfo[i] = SNWidth + hgap * 2;
                else if (i % 3 == 1)
                    MaxCellInfo[i] = COlPbjWidth;
                else
                    MaxCellInfo[i] = PersonNoWidth + hgap * 2;
                // TableWidth sums every cell, so the ruling spans all column groups.
                TableWidth += MaxCellInfo[i];
            }
            return MaxCellInfo;
        }
        private void theDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            int TitleY, TableTop;
            int StartX, StartY, TableRight;
            int a;
            int ColIndex, RowNo;

            TitleY = MarginTop;
            TableTop = MarginTop;

            // Only the first page reserves room for the title.
            if (PrintIndex == 0)
            {
                if (Items.Length > 0)
                {
                    int LineWidth = PageWidth - 2 * MarginLeft;
                    SizeF s = e.Graphics.MeasureString(Items, titleFont);
                    int TitleX = (LineWidth - Convert.ToInt32(s.Width)) / 2;
                    e.Graphics.DrawString(Items, titleFont, Brushes.Black, TitleX, TitleY);
                    TitleY += textFont.Height + 30;
                    TableTop = TitleY;
                    // MarginLeft is reused here as the bottom margin.
                    PageRows = (endY - TableTop - MarginLeft) / LineHeight;
                }
                else
                {
                    PageRows = (endY - MarginLeft * 2) / LineHeight;
                }
                // One row is removed from the count.
                PageRows--;
                MaxCellInfo = PreCalcData(e);
            }
            else if (PrintIndex == 1 && Items.Length > 0)
            {
                // Pages after a titled first page get the full height again; untitled documents
                // keep the first page's count.
                PageRows = (endY - MarginLeft * 2) / LineHeight - 1;
            }

            //print horizontal split lines
            StartX = MarginLeft;
            StartY = TableTop;
            TableRight = TableWidth + MarginLeft;
            e.Graphics.DrawLine(SplitLinePen, MarginLeft, StartY, TableRight, StartY);
            // PageRows + 1 lines follow the top line, enclosing the header row plus PageRows data
            // rows.
            for (a = 0; a <= PageRows; a++)
            {
                StartY += LineHeight;
                e.Graphics.DrawLine(SplitLinePen, MarginLeft, StartY, TableRight, StartY);
            }

            //print vertical split lines
            e.Graphics.DrawLine(SplitLinePen, StartX, TableTop, StartX, StartY);
            for (a = 0; a < MaxCellInfo.Length; a++)
            {
                StartX += MaxCellInfo[a];
                e.Graphics.DrawLine(SplitLinePen, StartX, TableTop, StartX, StartY);
            }

            //print column header
            StartX = MarginLeft + hgap;
            StartY = TableTop + hgap;
            for (int i = 0; i < MaxCellInfo.Length; i++)
            {
                //hgap is the gap between text and split line
                if (i % 3 == 0)
                    e.Graphics.DrawString("4005234", headFont, Brushes.Black, StartX, StartY);
                else if (i % 3 == 1)
                    e.Graphics.DrawString(Column2Name, headFont, Brushes.Black, StartX, StartY);
                else
                    e.Graphics.DrawString(Column3Name, headFont, Brushes.Black, StartX, StartY);
                StartX += MaxCellInfo[i];
            }
            // The data rows start one row below the header.
            TableTop += LineHeight;

            //print the rows in one page
            StartX = MarginLeft + hgap;
            StartY = TableTop + hgap;
            ColIndex = 0;
            RowNo = 1;
            for (a = CurPID; a < persons.Count; a++)
            {
                // Serial numbers are global (a + 1), so they continue across pages.
                e.Graphics.DrawString((a + 1).ToString(), textFont, Brushes.Black, StartX, StartY);
                // Each PersonNo is drawn one serial-cell width to the right.
                e.Graphics.DrawString(persons[a].PersonNo, textFont, Brushes.Black,
                        StartX + MaxCellInfo[0], StartY);
                StartY += LineHeight;

                // column is full, continue in the next one
                if (RowNo % PageRows == 0)
                {
                    StartY = TableTop + hgap;
                    ColIndex++;
                    // Any three consecutive cells hold one of each kind, so this always advances
                    // by one full group width, even though ColIndex steps by one and not by three.
                    StartX += MaxCellInfo[ColIndex - 1] + MaxCellInfo[ColIndex] + MaxCellInfo[ColIndex + 1];
                }

                RowNo++;
                // A page holds PageRows * Columns people. CurPID records where the next page
                // resumes.
                if (RowNo > PageRows * Columns || a == persons.Count - 1)
                {
                    CurPID = a + 1;
                    break;
                }
            }

            //print page number
            PrintIndex++;
            // The page number is drawn near the bottom right, above endY.
            e.Graphics.DrawString(PrintIndex.ToString(), new Font("Arial", 11), Brushes.Black, PageWidth - MarginLeft - 20, endY - 35);

            // More pages are requested until CurPID passes the last person. When PrintIndex is
            // reset, the next copy starts over.
            if (CurPID < persons.Count)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }
    }
}

/*
 * Tracks a scroll start row within a sheet of rows and cells, and moves it between title rows. The
 * prize methods scan Rows for IsTitle entries and write ScrollStartRowIndex through its setter,
 * which turns any index at or past Rows.Count into 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Xml.Serialization;

namespace LuckyDraw.Model
{
    public class SheetInfo
    {
        public CellInfo Title { get; set; }
        public Size CellSize;
        public List<RowInfo> Rows;
        public List<CellInfo> Cells;
        private int _ScrollStartRowIndex;

        public int ScrollStartRowIndex
        {
            get { return _ScrollStartRowIndex; }
            set {
                _ScrollStartRowIndex = value;
                // For example, with 5 rows, setting 5 or 7 gives 0 and setting 4 keeps 4. Negative
                // values pass through unchanged.
                if (_ScrollStartRowIndex >= Rows.Count)
                {
                    _ScrollStartRowIndex = 0;
                }
            }
        }

        public void NextPrize()
        {
            //查找当前位置之后的奖级
            bool hasLaterTitle = false;
            for (int i = ScrollStartRowIndex + 1; i < Rows.Count; i++)
            {
                if (Rows[i].IsTitle)
                {
                    hasLaterTitle = true;
                    break;
                }
            }
            //从第一个奖级开始滚动
            if (!hasLaterTitle)
            {
                // No title follows the current row, for example at the last prize, so scrolling
                // wraps back to row 0.
                ScrollStartRowIndex = 0;
            }
            // 跳到下一个奖级
            else
            {
                for (int i = ScrollStartRowIndex + 1; i < Rows.Count; i++)
                {
                    if (Rows[i].IsTitle)
                    {
                        ScrollStartRowIndex = i;
                        break;
                    }
                }
            }
        }

        public void PrevPrize()
        {
            // An index of 0 or any negative value is clamped to 0.
            if (ScrollStartRowIndex <= 0)
            {
                ScrollStartRowIndex = 0;
                return;
            }
            // Walks back to the nearest earlier title. If there is none, the index is left
            // unchanged.
            for (int previous = ScrollStartRowIndex - 1; previous >= 0; previous--)
            {
                if (Rows[previous].IsTitle)
                {
                    ScrollStartRowIndex = previous;
                    return;
                }
            }
        }
        public void FirstPrize()
        {
            ScrollStartRowIndex = 0;
        }

        public void LastPrize()
        {
            // Scans from the end for the last title. With no titles or empty Rows, the index is
            // left unchanged.
            for (int i = Rows.Count - 1; i >= 0; i--)
            {
                if (Rows[i].IsTitle)
                {
                    ScrollStartRowIndex = i;
                    break;
                }
            }
        }

        public SheetInfo()
        {
            Cells = new List<CellInfo>();
            Rows = new List<RowInfo>();
        }
    }
}

/*
 * Splits integer ranges into consecutive inclusive sub-ranges and splits totals into batch sizes.
 * SegmentInfo holds one inclusive range. Divide cuts [beginNum, endNum] into pieces of at most
 * segmentSize. AvgCopies fills batches of a fixed maximum and leaves the remainder in the last
 * one. AvgScatter spreads a total over a fixed number of batches so their sizes differ by at most
 * one.
 */
using System;
using System.Collections.Generic;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 分割信息类
    /// </summary>
    public class SegmentInfo {
        /// <summary>
        /// 起始值
        /// </summary>
        private int _beginNum = 0;
        public int BeginNum {
            get { return _beginNum; }
            set { _beginNum = value; }
        }
        
        /// <summary>
        /// 终止值
        /// </summary>
        private int _endNum = 0;
        public int EndNum {
            get { return _endNum; }
            set { _endNum = value; }
        }

        /// <summary>
        /// 总数
        /// </summary>
        public int TotalCount {
            // Both ends are counted, so a range from 5 to 8 gives 4.
            get { return _endNum - _beginNum + 1; }
        }

    }

    /// <summary>
    /// 分割类
    /// </summary>
    public class Segment {
        /// <summary>
        /// 数值区间分组
        /// </summary>
        /// <param name="beginNum">起始数字</param>
        /// <param name="endNum">终止数字</param>
        /// <param name="segmentSize">分组大小</param>
        /// <returns></returns>
        public List<SegmentInfo> Divide(int beginNum, int endNum, int segmentSize) {
            List<SegmentInfo> segment = new List<SegmentInfo>();
            // A reversed range or a size below 1 returns an empty list instead of entering the
            // loop.
            if (beginNum>endNum || segmentSize<1)
            {
                return segment;
            }

            int i = beginNum;

            do
            {
                SegmentInfo info = new SegmentInfo();
                
                if (segment.Count == 0)
                {
                    info.BeginNum = beginNum;
                }
                else
                {
                    // Every piece after the first starts one past the end of the previous piece.
                    info.BeginNum = i + 1;
                }

                i = info.BeginNum + segmentSize - 1;
                
                // Clamping the last piece to endNum is what lets the loop condition i != endNum
                // become true. For example, 1 to 10 with size 4 gives 1-4, 5-8 and 9-10.
                if (i > endNum)
                {
                    i = endNum;
                }

                info.EndNum = i;

                segment.Add(info);
            }
            while (i != endNum);

            return segment;
        }

        /// <summary>
        /// 均分多少次分完(分成大份数量)
        /// </summary>
        /// <param name="totalCount">总数</param>
        /// <param name="perCount">单份最大数量</param>
        /// <returns></returns>
        public static List<int> AvgCopies(int totalCount, int perCount) {
            // The number of batches is totalCount divided by perCount, rounded up. For example, 10
            // and 4 give 3 batches.
            int i = (int)Math.Ceiling((float)totalCount / (float)perCount);

            List<int> list = new List<int>(i);
            for (int j = 0; j < i; j++) {
                list.Add(perCount);
            }

            // When the division has a remainder, the last batch holds only what is left. For 10
            // and 4, the list [4,4,4] becomes [4,4,2].
            if (totalCount % perCount != 0) {
                list[i - 1] = totalCount - perCount * (i - 1);
            }

            return list;
        }

        /// <summary>
        /// 平均分配缓存大小
        /// </summary>
        /// <param name="totalCount"></param>
        /// <param name="batches"></param>
        public static List<int> AvgScatter(int totalCount, int batches)
        {
            List<int> list = new List<int>();
            // A single batch receives the whole total.
            if (batches.Equals(1))
            {
                list.Add(totalCount);
                return list;
            }

            int div = (int)Math.Floor((float)totalCount / batches);//follow by integer
            // mod is the remainder left after giving each batch div items.
            int mod = totalCount - (div * batches);

            for (int i = 0; i < batches; i++)
            {
                // The first mod batches each get one extra item. For example, 10 over 3 batches
                // gives div 3 and mod 1, so the result is [4,3,3].
                if (i < mod)
                {
                    list.Add(div+1);
                }
                else
                {
                    list.Add(div);
                }
            }

            return list;
        }
    }
}

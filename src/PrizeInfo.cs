/*
 * Holds one prize's draw settings: its name parts, counts, the groups it is drawn from, an
 * optional batch split, display font and picture, how a win is triggered, and winners fixed in
 * earlier rounds. Batch state is shared by three members: BatchItems holds the prize count of each
 * batch, BatchIndex points at the current batch, and CurrentBatchCount and GetDrawedPrizeCount
 * both read those two values. GetFont and GetPrizeImage turn the stored font strings and the
 * picture file name into drawing objects on demand.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    public class PrizeInfo
    {
        private int id;
        private int drawOrder;
        private string prizeItem;
        private string prizeName;
        private int prizeCount;
        private int perCount;
        private string groupName;
        private int batches;
        private List<int> batchItems;
        /// <summary>
        /// A negative value means no batch is current, and both batch readers then return 0. A
        /// non-negative value must be below batchItems.Count, and batchItems must be set; otherwise
        /// the list indexer throws.
        /// </summary>
        private int batchIndex;
        private int drawedCount;
        private string fontName;
        private int fontSize;
        private string fontStyle;
        private int jumpColumns;
        private string pictureFile;
        private int perGroupWinCount;
        private bool perGroupWinCountWay;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }

        public int DrawOrder
        {
            get { return drawOrder; }
            set { drawOrder = value; }
        }

        public string PrizeItem
        {
            get { return prizeItem; }
            set { prizeItem = value; }
        }

        public string PrizeName
        {
            get { return prizeName; }
            set { prizeName = value; }
        }

        public int PrizeCount
        {
            get { return prizeCount; }
            set { prizeCount = value; }
        }
        public int PerCount
        {
            get { return perCount; }
            set { perCount = value; }
        }
        /// <summary>
        /// 抽奖范围分组名，多个用逗号隔开；为空代表全部
        /// </summary>
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
        /// <summary>
        /// Parts are not trimmed, so "A, B" gives "A" and " B". Empty parts are dropped, so "A,,B"
        /// gives "A" and "B". A null or empty value gives an empty array.
        /// </summary>
        public string[] GetGroupNames()
        {
            if (string.IsNullOrEmpty(groupName)) return new string[] { };
            return groupName.Split(new char[]{','},StringSplitOptions.RemoveEmptyEntries);
        }
        public string FontName
        {
            get { return fontName; }
            set { fontName = value; }
        }
        public int FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }
        public string FontStyle
        {
            get { return fontStyle; }
            set { fontStyle = value; }
        }
        public int JumpColumns
        {
            get { return jumpColumns; }
            set { jumpColumns = value; }
        }

        public string PictureFile
        {
            get { return pictureFile; }
            set { pictureFile = value; }
        }

        /// <summary>
        /// 分批次
        /// </summary>
        public int Batches
        {
            set { batches = value; }
            get { return batches; }
        }

        /// <summary>
        /// 每批次数集合
        /// </summary>
        public List<int> BatchItems
        {
            set { batchItems = value; }
            get { return batchItems; }
        }

        public int BatchIndex
        {
            set { batchIndex = value; }
            get { return batchIndex; }
        }

        /// <summary>
        /// 已设置批次当前奖品数
        /// </summary>
        public int CurrentBatchCount
        {
            get
            {
                if (batchIndex < 0) return 0;
                // With BatchItems [5,3,2] and BatchIndex 1, this returns 3.
                return batchItems[batchIndex];
            }
        }

        /// <summary>
        /// 已指定批次奖品数量
        /// </summary>
        public int GetDrawedPrizeCount()
        {
            // Sums only the batches before the current one and leaves the current one out. With
            // [5,3,2] and index 2 the result is 5+3=8; with index 0 the loop does not run and the
            // result is 0.
            if (batchIndex < 0) return 0;
            int count=0;
            for(int i=0;i<batchIndex;i++)
            {
                count += batchItems[i];
            }
            return count;
        }

        public int DrawedCount
        {
            get
            {
                return drawedCount;
            }
            set
            {
                drawedCount = value;
            }
        }

        /// <summary>
        /// 指定抽出的人员列表，List代表该轮抽出来的人员记录集合（主要用于单轮抽过，再抽时，这些人员不再被抽出）
        /// </summary>
        public List<List<PersonInfo>> FixWinnerItemList
        {
            get{return _fixWinnerItem; }
            set { _fixWinnerItem = value; }
        }

        public System.Drawing.Font GetFont()
        {
            // Returns null when the size is not positive or the name is empty; either case means
            // no custom font is defined.
            if (this.fontSize <= 0) return null;
            int _fontSize = this.fontSize;
            if (string.IsNullOrEmpty(this.FontName))
            {
                return null;
            }
            System.Drawing.FontStyle fontStyle = System.Drawing.FontStyle.Regular;
            if (!string.IsNullOrEmpty(this.FontStyle))
            {
                // Enum.Parse is case-sensitive and accepts comma-joined flags such as "Bold,
                // Italic". A name it does not recognise throws ArgumentException.
                fontStyle = (System.Drawing.FontStyle)Enum.Parse(typeof(System.Drawing.FontStyle),this.FontStyle);
            }
            return new System.Drawing.Font(this.FontName, _fontSize, fontStyle);
        }

        public int PerGroupWinCount
        {
            get
            {
                return perGroupWinCount;
            }
            set
            {
                perGroupWinCount = value;
            }
        }

        public bool PerGroupWinCountWay
        {
            get
            {
                return perGroupWinCountWay;
            }
            set
            {
                perGroupWinCountWay = value;
            }
        }
        /// <summary>
        /// Starts as an empty list, so rounds can be added through FixWinnerItemList without a null
        /// check. The setter can still replace it with null.
        /// </summary>
        List<List<PersonInfo>> _fixWinnerItem = new List<List<PersonInfo>>();

        private WinPrizeWay winWay;
        private string winWayValue;

        /// <summary>
        /// 中奖方式
        /// </summary>
        public WinPrizeWay WinWay
        {
            get { return winWay; }
            set { winWay = value; }
        }

        /// <summary>
        /// 中奖方式的按键
        /// </summary>
        public string WinWayValue
        {
            get { return winWayValue; }
            set { winWayValue = value; }
        }

        /// <summary>
        /// 获取奖品图片
        /// </summary>
        public Image GetPrizeImage()
        {
            if (string.IsNullOrEmpty(pictureFile)) return null;
            // pictureFile is a name relative to PathPro.PrizeImagePath and is joined to it by
            // plain string concatenation.
            return ImagePro.FromImage(PathPro.PrizeImagePath + pictureFile);
        }
        /// <summary>
        /// 获取奖品名称
        /// </summary>
        public string GetPrizeFullName()
        {
            return GetPrizeFullName(this.prizeItem, this.prizeName);
        }

        /// <summary>
        /// 获取奖品名称
        /// </summary>
        public static string GetPrizeFullName(string prizeItem, string prizeName)
        {
            // ("First","Phone") gives "First(Phone)". An empty item gives prizeName, which may
            // itself be null. An empty name gives the item alone.
            if (string.IsNullOrEmpty(prizeItem)) return prizeName;
            if (!string.IsNullOrEmpty(prizeName))
            {
                return prizeItem + "(" + prizeName + ")";
            }
            return prizeItem;
        }

    }
}

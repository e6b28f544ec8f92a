/*
 * Models a guest, one field of the guest structure, and a guest's win. GuestWinnerInfo holds its
 * own GuestInfo and does not copy the guest's ID. GuestID reads and writes that ID through the
 * GuestInfo, and SetByPrizeInfo fills in the prize fields.
 */
using System;

namespace LuckyDraw.Model
{
    //map Guest db/Excel import/Guest Table records
    public class GuestInfo
    {
        public GuestInfo()
        {
            this.ID = 0;
            this.AddTime = DateTime.Now;
        }
        public int ID { get; set; }
        public DateTime AddTime { get; set; }

        public string RealName { get; set; }

        public string Mobile { get; set; }

        public string IDNumber {get; set;}

        public string Custom { get; set; }

        public decimal Amount { get; set; }

        public int AllowDrawCount { get; set; }

        public int DrawedCount { get; set; }
               
        /// <summary>
        /// Worked out on each read, not stored. For example, AllowDrawCount 5 with DrawedCount 2
        /// gives 3. The value is not clamped, so it goes negative when DrawedCount exceeds
        /// AllowDrawCount.
        /// </summary>
        public int RecidueDrawCount
        {
            get
            {
                return this.AllowDrawCount - this.DrawedCount;
            }
        }
             
    }

    public class GuestStructInfo
    {
        public long ID { get; set; }
        public bool IsOpen { get; set; }
        public int SerialNo { get; set; }
        public string FieldText { get; set; }
        public string FieldName { get; set; }
        public string FieldType { get; set; }
        public int MinLength { get; set; }
        public bool IsUnique { get; set; }
        public string FieldValue { get; set; }

        public GuestStructInfo()
        {
            ID = 0;
            SerialNo = 0;
            MinLength = 0;
        }
    }

    public class GuestWinnerInfo
    {

        public GuestInfo GuestInfo { get; set; }
        /// <summary>
        /// Has no backing field. Reading or writing it throws NullReferenceException if GuestInfo
        /// has been set to null.
        /// </summary>
        public int GuestID {
            get
            {
                return this.GuestInfo.ID;
            }
            set
            {
                this.GuestInfo.ID = value;
            }
        }
        public int PrizeID { get; set; }
        public string PrizeItem { get; set; }
        public string PrizeName { get; set; }
        public int WinOrder { get; set; }
        public DateTime WinTime { get; set; }
       
        /// <summary>
        /// Copies the prize's ID, item, name and DrawOrder (as WinOrder). The guest and WinTime are
        /// left as they were.
        /// </summary>
        public void SetByPrizeInfo(PrizeInfo prizeInfo)
        {
            this.PrizeID = prizeInfo.ID;
            this.PrizeItem = prizeInfo.PrizeItem;
            this.PrizeName = prizeInfo.PrizeName;
            this.WinOrder = prizeInfo.DrawOrder;
        }

        public GuestWinnerInfo()
        {
            // Gives every new winner a GuestInfo with ID 0, so GuestID works at once. WinTime is
            // set to the construction moment.
            if (this.GuestInfo == null)
            {
                this.GuestInfo = new GuestInfo();
            }
            this.WinTime = DateTime.Now;
                        
        }
    }
}

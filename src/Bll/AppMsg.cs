namespace LuckyDraw.Bll
{
    /// <summary>
    /// SQL and log texts of the fixed-position list (table Blackers: a person drawn only for the
    /// given prize). The whole-draw blacklist is table BlackName.
    /// </summary>
    public static class AppMsg
    {
        public const string SQL_INSERT_BLACK = "insert into Blackers(PrizeID,PersonID) values({0},@pid)";
        public const string SQL_DELETE_BLACK1 = "delete from Blackers";
        public const string SQL_DELETE_ID_BLACK = "delete from Blackers where ID=@bid";
        public const string SQL_DELETE_BLACK3 = "delete from Blackers where PrizeID=@prizeid";
        public const string SQL_DELETE_BLACK4 = "delete from Blackers where PersonID=@pid";
        public const string SQL_SELECT_BLACK = "select PrizeID from Blackers";
        public const string SQL_SELECT_BLACKER = "select PersonID from Blackers";
        public const string SQL_EXIST_BLACK = "select ID from Blackers limit 1";
        /// <summary>
        /// Fixed-position entries sorted by prize, then the blacklist with sort 0 and the negated
        /// person ID as its ID.
        /// </summary>
        public const string SQL_SELECT_BLACKER2 = "select Prizes.DrawOrder as sort,Blackers.ID,Persons.PersonNo as UID,Persons.Remark as Name,Prizes.PrizeItem,Prizes.PrizeName from Blackers inner join Persons on Blackers.PersonID=Persons.ID inner join Prizes on Blackers.PrizeID=Prizes.ID"
            + " union all select 0,-BlackName.PersonID,Persons.PersonNo,Persons.Remark,'','' from BlackName inner join Persons on BlackName.PersonID=Persons.ID where BlackName.IsDelete=0 order by sort";
        public const string SQL_SELECT_NOTFIX_PERSON = "select ID,PersonNo as UID,Remark as Name from Persons where ID not in(select PersonID from Blackers)";
        public const string SQL_SELECT_NOTFIX_PERSON_EXCEPT1 = "select ID,PersonNo as UID,Remark as Name from Persons where ID not in(select PersonID from Blackers) and ID not in(select PersonID from Winners where PrizeID=";
        public const string SQL_SELECT_NOTFIX_PERSON_EXCEPT2 = ")";
        public const string MSG_BLACK_EMPTY = "清空了定点抽号名单";
        public const string MSG_BLACK_DELETE = "删除了定点抽号名单，共{0}条";
        public const string MSG_BLACK_DELETE2 = "按奖项删除了定点抽号名单，奖项{0}个";
    }
}

/*
 * Manages lottery prizes stored in the SQLite [Prize] table: it validates, inserts, updates and
 * deletes prizes, reorders their DrawOrder, and finds which prizes still have units left to draw.
 * It counts, per prize, the [Winner] rows marked Drawed=1 and compares that count with PrizeCount.
 * GetTopNoDrawed and GetNoDrawedItems read rows into PrizeInfo objects through AssignAttribute,
 * and GetTopNoDrawed then runs PrizeInfoCompute, which splits the prize into batches with
 * GetBatchItems. Most methods that change prize rows call Gloable.ClearCache(true, true) first.
 * The static field prizeIDFilter is shared by all instances and holds prize IDs to exclude from
 * the pending-prize queries until ClearFilderPrizeID runs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using LuckyDraw.Model;

namespace LuckyDraw.Bll
{
    public class Prize
    {
        /// <summary>
        /// Holds the last validation or database error message; an empty string means success.
        /// CheckPrize, Delete(List&lt;int&gt;), GetTopNoDrawed, GetNoDrawedItems and
        /// ValidPrizeGroupPersonCount write it.
        /// </summary>
        public string ErrorInfo;
        /// <summary>
        /// Static, so one value is shared by every Prize instance; the static constructor sets it
        /// to true.
        /// </summary>
        public static bool ReloadCurrentPrize;
        /// <summary>
        /// Comma-separated prize IDs such as "3,8", built by AddFilderPrizeID and reset by
        /// ClearFilderPrizeID. The fallback query of GetTopNoDrawed and the query of
        /// GetNoDrawedItems add it as "AND ID NOT IN(...)".
        /// </summary>
        private static string prizeIDFilter;
        /// <summary>
        /// Cached result of IsExistGroupName; it stays false until that method runs.
        /// </summary>
        public static bool HaveGroupName;

        /// <summary>
        /// Runs once before the first use of the class, so prizeIDFilter starts as an empty string,
        /// never null, and the string.IsNullOrEmpty and == string.Empty checks work on it.
        /// </summary>
        static Prize()
        {
            ReloadCurrentPrize = true;
            prizeIDFilter = string.Empty;
        }

        /// <summary>
        /// Checks the prizes in list order and stops at the first broken rule, so only one message
        /// is ever reported. The rules are: PrizeCount between 1 and 200000, PerCount at least 1,
        /// and PerCount no larger than PrizeCount. For example, PrizeCount 5 with PerCount 10
        /// passes the first three checks and fails the last. An empty list returns an empty string.
        /// </summary>
        private string CheckPrize(List<PrizeInfo> list)
        {
            // Reset first so that a message from an earlier call does not count as a failure for
            // this list.
            ErrorInfo = string.Empty;

            foreach (PrizeInfo prize in list)
            {
                // The checks run in order, so a prize with PrizeCount 0 and PerCount 0 reports the
                // count error, not the per-round error.
                if (prize.PrizeCount < 1)
                {
                    ErrorInfo = string.Format("奖项“{0}” 的数量不能小于 1", prize.PrizeName);
                    break;
                }

                if (prize.PrizeCount > 200000)
                {
                    ErrorInfo = string.Format("奖项“{0}” 的数量不能超过 200000", prize.PrizeName);
                    break;
                }

                if (prize.PerCount < 1)
                {
                    ErrorInfo = "每一轮的抽奖数不能小于 1";
                    break;
                }

                if (prize.PerCount > prize.PrizeCount)
                {
                    ErrorInfo = string.Format("奖项“{0}” 每一轮的抽奖数不能大于其总的数量", prize.PrizeName);
                    break;
                }
            }

            return ErrorInfo;
        }

        /// <summary>
        /// 增加新抽奖项
        /// </summary>
        /// <param name="prizeInfoList"></param>
        public string AddNew(List<PrizeInfo> prizeInfoList)
        {
            // An empty list counts as success. It returns before validation, before the cache is
            // cleared and before any database access.
            if (prizeInfoList.Count.Equals(0))
            {
                return string.Empty;
            }

            //检查抽奖项各个属性值是否符合指定的规则
            this.ErrorInfo = CheckPrize(prizeInfoList);

            // Validation runs before ClearCache, so invalid input leaves both the cache and the
            // table untouched.
            if (!this.ErrorInfo.Equals(string.Empty))
            {
                return this.ErrorInfo;
            }

            Gloable.ClearCache(true, true);
            string cmdText = @"INSERT INTO [Prize] ([DrawOrder],[PrizeItem],[PrizeName],[PrizeCount],[PerCount],[Batches],
                [GroupName],[PictureFile],FontName,FontSize,FontStyle,JumpColumns,PerGroupWinCount,PerGroupWinCountWay)
                VALUES (@DrawOrder, @PrizeItem, @PrizeName,@PrizeCount,@PerCount,@Batches,
                @GroupName,@PictureFile,@FontName,@FontSize,@FontStyle,@JumpColumns,@PerGroupWinCount,@PerGroupWinCountWay)";

            // All rows go in over one connection and one transaction. If any insert throws, the
            // whole batch is rolled back and the exception message is returned rather than thrown.
            using (SQLiteConnection connection = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand(cmdText, connection);
                command.CommandType = CommandType.Text;

                connection.Open();
                SQLiteTransaction transaction = connection.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    // The starting order is read through DB.ExecuteScalar before any insert in
                    // this batch. From then on it is kept in a local counter.
                    int newDrawOrder = this.GetNewDrawOrder();

                    // For each prize, Batches is computed as ceil(PrizeCount / PerCount). The
                    // decimal cast avoids integer division: with PrizeCount 10 and PerCount 3,
                    // 3.33 rounds up to 4 batches.
                    foreach (PrizeInfo prize in prizeInfoList)
                    {
                        //总批数 = 总数额 / 每批中奖人数的整数值
                        prize.Batches = (int)Math.Ceiling((decimal)prize.PrizeCount / (decimal)prize.PerCount);
                        // A DrawOrder of 0 means "not set" and takes the counter value. The
                        // counter grows by one for every row, whether or not that row used it. For
                        // example, with a current maximum of 4, three prizes that all have 0 get
                        // 5, 6 and 7.
                        prize.DrawOrder = prize.DrawOrder.Equals(0) ? newDrawOrder : prize.DrawOrder;

                        command.Parameters.AddWithValue("@DrawOrder", prize.DrawOrder);
                        command.Parameters.AddWithValue("@PrizeItem", prize.PrizeItem);
                        command.Parameters.AddWithValue("@PrizeName", prize.PrizeName);
                        command.Parameters.AddWithValue("@PrizeCount", prize.PrizeCount);
                        command.Parameters.AddWithValue("@PerCount", prize.PerCount);
                        command.Parameters.AddWithValue("@Batches", prize.Batches);
                        command.Parameters.AddWithValue("@GroupName", StringPro.ToSaveTrimCommaValue(prize.GroupName.Replace(GlobalValue.DELIMITERSTR, ",")));
                        command.Parameters.AddWithValue("@PictureFile", prize.PictureFile);
                        command.Parameters.AddWithValue("@FontName", prize.FontName);
                        command.Parameters.AddWithValue("@FontSize", prize.FontSize);
                        command.Parameters.AddWithValue("@FontStyle", prize.FontStyle);
                        command.Parameters.AddWithValue("@JumpColumns", prize.JumpColumns);
                        command.Parameters.AddWithValue("@PerGroupWinCount", prize.PerGroupWinCount);
                        command.Parameters.AddWithValue("@PerGroupWinCountWay", prize.PerGroupWinCountWay);

                        command.ExecuteNonQuery();
                        newDrawOrder++;
                    }

                    // This point is reached only after every insert has succeeded, so all rows are
                    // kept together.
                    transaction.Commit();
                    connection.Close();
                }
                catch (Exception e)
                {
                    // Callers tell failure from success by a non-empty return value.
                    transaction.Rollback();
                    return e.Message;
                }

                return string.Empty;
            }
        }
        /// <summary>
        /// 修改奖项
        /// </summary>
        /// <param name="prizeInfo">Model.PrizeInfo</param>
        /// <returns>错误信息，成功时为空字符串</returns>
        public string Modify(PrizeInfo prizeInfo)
        {
            // Here the cache is cleared before validation runs, so it is cleared even when the
            // method goes on to return a validation error.
            Gloable.ClearCache(true, true);
            // The row is chosen by prizeInfo.ID. Batches is written as the caller supplied it and
            // is not recomputed as in AddNew. DrawOrder is not part of the SET list, so the prize
            // keeps its place.
            string cmdText = "UPDATE [Prize] SET PrizeItem=@PrizeItem,PrizeName=@PrizeName"
                + ",PrizeCount=@PrizeCount,PerCount=@PerCount,Batches=@Batches,GroupName=@GroupName,PictureFile=@PictureFile"
                + ",FontName=@FontName,FontSize=@FontSize,FontStyle=@FontStyle,JumpColumns=@JumpColumns,PerGroupWinCount=@PerGroupWinCount,PerGroupWinCountWay=@PerGroupWinCountWay WHERE ID=" + prizeInfo.ID;

            // The single prize is wrapped in a list so that the same CheckPrize rules apply to it.
            List<PrizeInfo> prizeInfoList = new List<PrizeInfo>();
            prizeInfoList.Add(prizeInfo);
            this.ErrorInfo = CheckPrize(prizeInfoList);

            if (ErrorInfo != string.Empty)
            {
                return ErrorInfo;
            }

            // There is no transaction or catch here, so a database exception reaches the caller
            // instead of being returned as text.
            using (SQLiteConnection connection = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand(cmdText, connection);
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@PrizeItem", prizeInfo.PrizeItem);
                command.Parameters.AddWithValue("@PrizeName", prizeInfo.PrizeName);
                command.Parameters.AddWithValue("@PrizeCount", prizeInfo.PrizeCount);
                command.Parameters.AddWithValue("@PerCount", prizeInfo.PerCount);
                command.Parameters.AddWithValue("@Batches", prizeInfo.Batches);
                command.Parameters.AddWithValue("@GroupName", StringPro.ToSaveTrimCommaValue(prizeInfo.GroupName.Replace(GlobalValue.DELIMITERSTR, ",")));
                command.Parameters.AddWithValue("@PictureFile", prizeInfo.PictureFile);
                command.Parameters.AddWithValue("@FontName", prizeInfo.FontName);
                command.Parameters.AddWithValue("@FontSize", prizeInfo.FontSize);
                command.Parameters.AddWithValue("@FontStyle", prizeInfo.FontStyle);
                command.Parameters.AddWithValue("@JumpColumns", prizeInfo.JumpColumns);
                command.Parameters.AddWithValue("@PerGroupWinCount", prizeInfo.PerGroupWinCount);
                command.Parameters.AddWithValue("@PerGroupWinCountWay", prizeInfo.PerGroupWinCountWay);

                connection.Open();

                command.ExecuteNonQuery();
                connection.Close();

                return string.Empty;
            }
        }

        /// <summary>
        /// 批量修改
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="prizeItem"></param>
        /// <param name="prizeName"></param>
        /// <param name="groupName"></param>
        /// <returns></returns>
        public string Modify(List<int> ids, string prizeItem, string prizeName, string groupName)
        {
            // In this overload, null means "leave the column unchanged" and an empty string means
            // "set it to empty". The call is rejected when neither PrizeItem nor PrizeName would
            // be left non-empty and at least one of them is explicitly empty: ("", ""), ("", null)
            // and (null, "") all fail here. (null, null) passes on to the next check.
            if (prizeItem == string.Empty && prizeName == string.Empty || (prizeItem == string.Empty && prizeName == null || prizeItem == null && prizeName == string.Empty))
            {
                return "奖项和奖项名称不能同时为空";
            }

            // When there is nothing to change, the method returns success without clearing the
            // cache or opening a connection.
            if (prizeItem == null && prizeName == null && groupName == null)
            {
                return string.Empty;
            }

            Gloable.ClearCache(true, true);
            // The SET list is built only from the non-null arguments, each followed by a comma.
            // The trailing comma is trimmed below. With prizeItem and groupName given, the result
            // is "UPDATE [Prize] SET PrizeItem=@PrizeItem,GroupName=@GroupName WHERE ID=@ID".
            string cmdText = "UPDATE [Prize] SET ";
            if (prizeItem != null)
            {
                cmdText += "PrizeItem=@PrizeItem,";
            }
            if (prizeName != null)
            {
                cmdText += "PrizeName=@PrizeName,";
            }
            if (groupName != null)
            {
                cmdText += "GroupName=@GroupName,";
            }

            cmdText = cmdText.TrimEnd(new char[] { ',' }) + " WHERE ID=@ID";

            using (SQLiteConnection connection = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand(cmdText, connection);
                // One @ID parameter is created once. Its value is replaced for each ID inside the
                // loop, so the same statement runs once per prize.
                SQLiteParameter param = new SQLiteParameter("@ID", DbType.Int32);
                command.Parameters.Add(param);

                // The parameters added here must match the columns added to the SET list above, so
                // both use the same null tests.
                if (prizeItem != null)
                {
                    SQLiteParameter param2 = new SQLiteParameter("@PrizeItem", DbType.String);
                    param2.Value = StringPro.ToSaveTrimCommaValue(prizeItem);
                    command.Parameters.Add(param2);
                }

                if (prizeName != null)
                {
                    SQLiteParameter param2 = new SQLiteParameter("@PrizeName", DbType.String);
                    param2.Value = StringPro.ToSaveTrimCommaValue(prizeName);
                    command.Parameters.Add(param2);
                }

                if (groupName != null)
                {
                    SQLiteParameter param4 = new SQLiteParameter("@GroupName", DbType.String);
                    // The group name delimiter is turned into commas before saving, the same way
                    // as in AddNew and the single-prize Modify.
                    param4.Value = StringPro.ToSaveTrimCommaValue(groupName.Replace(GlobalValue.DELIMITERSTR, ","));
                    command.Parameters.Add(param4);
                }

                connection.Open();

                // All IDs are updated inside one transaction. On failure it is rolled back and a
                // new Exception with the same message is thrown, unlike AddNew, which returns the
                // message.
                SQLiteTransaction transaction = connection.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    // An empty ID list commits an empty transaction and returns success.
                    foreach (int id in ids)
                    {
                        param.Value = id;
                        command.ExecuteNonQuery();
                    }

                    transaction.Commit();
                    connection.Close();
                }
                catch (Exception e)
                {
                    transaction.Rollback();
                    throw new Exception(e.Message);
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 删除指定的奖项
        /// </summary>
        /// <param name="idList">奖项ID列表</param>
        /// <returns>是否成功</returns>
        public bool Delete(List<int> idList)
        {
            Gloable.ClearCache(true, true);
            using (new SQLiteConnection(DB.ConnectionString))
            {
                // For each prize, its winners are cancelled through Persons.CancelWinners before
                // the prize rows are deleted. This runs outside the delete transaction below, so a
                // failed delete does not undo it.
                foreach (int id in idList)
                {
                    Persons persons = new Persons();
                    persons.CancelWinners(id);
                }
            }

            using (SQLiteConnection connection = new SQLiteConnection(DB.ConnectionString))
            {
                // The single @ID parameter is reused for every ID, as in the batch Modify.
                SQLiteCommand command = new SQLiteCommand("DELETE FROM [Prize] WHERE ID=@ID", connection);
                SQLiteParameter param = new SQLiteParameter("@ID", DbType.Int32);
                command.Parameters.Add(param);

                connection.Open();
                SQLiteTransaction transaction = connection.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    foreach (int id in idList)
                    {
                        param.Value = id;
                        command.ExecuteNonQuery();
                    }

                    transaction.Commit();
                    connection.Close();

                    // The fix-winner and blacklist rows tied to these prize IDs are removed, and a
                    // log entry records how many prizes were deleted. All of this happens only
                    // after the delete has committed.
                    FixWinners fixWinners = new FixWinners();
                    fixWinners.DeleteByPrizeIDList(idList);
                    Blackers blackers = new Blackers();
                    blackers.DeleteByPrizeIDList(idList);
                    DoLog.Insert(string.Format("删除奖项 {0} 个", idList.Count));
                    return true;
                }
                catch (Exception e)
                {
                    // On failure the message goes to ErrorInfo, and the method reports false
                    // instead of throwing.
                    transaction.Rollback();
                    ErrorInfo = e.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// 删除所有奖项
        /// </summary>
        /// <returns>是否成功</returns>
        public bool Delete()
        {
            Gloable.ClearCache(true, true);
            try
            {
                // Fix-winner rows are removed first, then every prize row. Any exception is shown
                // in a message box and turned into false.
                new FixWinners().Delete();
                DB.ExecuteSql("DELETE FROM [Prize]");
                // Resets SQLite's AUTOINCREMENT counter for Prize, so the IDs of new prizes start
                // again at 1.
                DB.ExecuteSql("UPDATE sqlite_sequence SET seq=0 WHERE name='Prize'");
                // Clears the prize selected on the main form, since no prize IDs remain.
                frmMain.Instance.SpecifyPrizeID = 0;
                DoLog.Insert("删除所有奖项");
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 与相邻的奖项交换抽奖顺序
        /// </summary>
        /// <param name="id">奖项ID</param>
        /// <param name="isMoveUp">是否上移</param>
        public void MoveDrawOrder(int id, bool isMoveUp)
        {
            // Swaps this prize's DrawOrder with the nearest prize above it (a smaller value) or
            // below it (a larger value). For example, with orders 1, 3 and 5, moving the prize at
            // 3 up gives it 1 and gives the former first prize 3. The selected prize on the main
            // form is cleared first.
            frmMain.Instance.SpecifyPrizeID = 0;
            Gloable.ClearCache(true, true);

            // An unknown ID leaves everything unchanged.
            DataTable current = DB.GetTable("SELECT ID,DrawOrder FROM [Prize] WHERE ID=" + id.ToString());
            if (current.Rows.Count == 0)
            {
                return;
            }

            string cmdText;
            if (isMoveUp)
            {
                // DESC with LIMIT 1 picks the closest smaller DrawOrder. The ASC branch below
                // picks the closest larger one.
                cmdText = "SELECT ID,DrawOrder FROM [Prize] WHERE DrawOrder<" + current.Rows[0]["DrawOrder"].ToString() + " ORDER BY DrawOrder DESC LIMIT 1";
            }
            else
            {
                cmdText = "SELECT ID,DrawOrder FROM [Prize] WHERE DrawOrder>" + current.Rows[0]["DrawOrder"].ToString() + " ORDER BY DrawOrder ASC LIMIT 1";
            }

            DataTable neighbour = DB.GetTable(cmdText);
            // A prize already at the first or last position has no neighbour, so nothing is
            // swapped.
            if (neighbour.Rows.Count == 0)
            {
                return;
            }

            cmdText = "UPDATE [Prize] SET DrawOrder={0} WHERE ID={1}";
            // The swap is done as two separate statements with no transaction. The first gives
            // this prize the neighbour's order, and the second gives the neighbour this prize's
            // old order.
            DB.ExecuteSql(string.Format(cmdText, neighbour.Rows[0]["DrawOrder"], id));
            DB.ExecuteSql(string.Format(cmdText, current.Rows[0]["DrawOrder"], neighbour.Rows[0]["ID"]));
        }

        /// <summary>
        /// 与排在最前的奖项交换抽奖顺序
        /// </summary>
        /// <param name="id">奖项ID</param>
        public void DrawOrderToTop(int id)
        {
            // Swaps places with the prize that has the lowest DrawOrder and leaves the others as
            // they are. For example, with orders 1, 2 and 3, moving the third prize to the top
            // gives it 1 and gives the former top prize 3. The prize at 2 keeps 2.
            Gloable.ClearCache(true, true);

            DataTable current = DB.GetTable("SELECT ID,DrawOrder FROM [Prize] WHERE ID=" + id.ToString());
            if (current.Rows.Count == 0)
            {
                return;
            }

            // The prize with the lowest DrawOrder is the one this prize swaps with.
            DataTable top = DB.GetTable("SELECT ID,DrawOrder FROM [Prize] ORDER BY DrawOrder ASC LIMIT 1");
            if (top.Rows.Count == 0)
            {
                return;
            }

            if (top.Rows[0]["ID"].Equals(id.ToString()))
            {
                return;
            }

            string cmdText = "UPDATE [Prize] SET DrawOrder={0} WHERE ID={1}";
            // This is the same two-statement swap as in MoveDrawOrder, using the top row as the
            // neighbour.
            DB.ExecuteSql(string.Format(cmdText, top.Rows[0]["DrawOrder"], id));
            DB.ExecuteSql(string.Format(cmdText, current.Rows[0]["DrawOrder"], top.Rows[0]["ID"]));
        }

        /// <summary>
        /// 增加奖项的数量
        /// </summary>
        /// <param name="ID">奖项ID</param>
        /// <param name="addCount">增加的数量</param>
        /// <returns>受影响的行数</returns>
        public int AddPrize(int ID, int addCount)
        {
            // The addition happens inside SQL, so it works from the value stored at that moment. A
            // negative addCount lowers the count. Batches is not recomputed, and the result is 0
            // when no row has this ID.
            Gloable.ClearCache(true, true);
            return DB.ExecuteSql("UPDATE [Prize] SET PrizeCount=PrizeCount+" + addCount.ToString() + " WHERE ID=" + ID.ToString());
        }

        /// <summary>
        /// 是否存在奖项
        /// </summary>
        /// <returns>真还是假</returns>
        public bool IsExists()
        {
            // The cast and the comparison treat the result of DB.ExecuteScalar as a string that is
            // empty when the table has no rows.
            if (!((string)DB.ExecuteScalar("SELECT ID FROM [Prize] LIMIT 1")).Equals(string.Empty))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 获取奖项对象。
        /// </summary>
        /// <param name="id">奖项ID。</param>
        /// <returns>奖项对象。</returns>
        public PrizeInfo GetInfo(int id)
        {
            PrizeInfo model;
            try
            {
                // The [0] index expects a row. If no prize has this ID, the index throws and
                // control reaches the catch below, which shows a message box and returns null.
                DataTable dt = DB.GetTable("SELECT * FROM [Prize] WHERE ID=" + id);
                if (dt == null)
                {
                    model = null;
                }
                else
                {
                    model = AssignAttribute(dt)[0];
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                model = null;
            }

            return model;
        }

        /// <summary>
        /// 获取所有奖项列表。
        /// </summary>
        /// <returns>数据表。</returns>
        public DataTable GetList()
        {
            // Returns prizes in draw order. This is the one query in this class that also selects
            // the Picture column.
            return DB.GetTable(@"SELECT ID,Picture,PrizeItem,PrizeName,PrizeCount,PerCount,[GroupName],Batches,DrawOrder
                            ,PictureFile,FontName,FontSize,FontStyle,JumpColumns,PerGroupWinCount,PerGroupWinCountWay FROM [Prize] Order By DrawOrder ASC");
        }

        /// <summary>
        /// 获取奖项的中奖方式列表（ID,SortNo,PrizeName 奖项,PrizeContent 奖品,WinWay,Name 按键）。
        /// </summary>
        public DataTable GetItems()
        {
            // The aliases shift names for the caller: PrizeItem comes back as PrizeName, PrizeName
            // as PrizeContent, and WinWayValue as Name. A consumer must read these alias names,
            // not the table's column names.
            return DB.GetTable(@"SELECT ID,DrawOrder AS SortNo,PrizeItem AS PrizeName,PrizeName AS PrizeContent,WinWay,WinWayValue AS Name
                            FROM [Prize] Order By DrawOrder ASC");
        }

        /// <summary>
        /// 保存奖项的中奖方式及按键
        /// </summary>
        public void ModifyFixKeys(List<PrizeInfo> prizeList)
        {
            // Saves WinWay and WinWayValue for each prize in one transaction. A null WinWayValue
            // is stored as an empty string. If an exception occurs before Commit, disposing the
            // transaction rolls it back. No cache clear happens here.
            using (SQLiteConnection connection = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand("UPDATE [Prize] SET WinWay=@WinWay,WinWayValue=@WinWayValue WHERE ID=@ID", connection);
                SQLiteParameter paraWinWay = command.Parameters.Add("@WinWay", DbType.Int32);
                SQLiteParameter paraWinWayValue = command.Parameters.Add("@WinWayValue", DbType.String);
                SQLiteParameter paraID = command.Parameters.Add("@ID", DbType.Int32);

                connection.Open();
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    command.Transaction = transaction;
                    foreach (PrizeInfo prize in prizeList)
                    {
                        paraWinWay.Value = (int)prize.WinWay;
                        paraWinWayValue.Value = prize.WinWayValue ?? string.Empty;
                        paraID.Value = prize.ID;
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// 取消指定奖项的中奖人员
        /// </summary>
        /// <param name="idList">奖项ID列表</param>
        public void CancelWinners(List<int> idList)
        {
            // A single Persons object cancels the winners of each ID in turn. There is no
            // transaction, so prizes handled before a failure stay cancelled.
            Persons persons = new Persons();
            foreach (int id in idList)
            {
                persons.CancelWinners(id);
            }
        }

        public string GroupName(int id)
        {
            // Returns the stored value, in which groups are comma-separated.
            string groupName = (string)DB.ExecuteScalar("SELECT [GroupName] FROM [Prize] WHERE ID=" + id);
            return groupName;
        }

        public DataTable GetGroupBy(List<int> ids, string groupBy)
        {
            // Builds the IN list with a trailing comma and then trims it. groupBy is used both as
            // the selected columns and as the GROUP BY key. For IDs [3, 7] and groupBy
            // "GroupName", the query is "SELECT GroupName FROM [Prize] WHERE ID in(3,7) GROUP BY
            // GroupName".
            StringBuilder id = new StringBuilder();
            foreach (int i in ids)
            {
                id.Append(i);
                id.Append(",");
            }
            return DB.GetTable("SELECT " + groupBy + " FROM [Prize] WHERE ID in(" + id.ToString().TrimEnd(new char[] { ',' }) + ") GROUP BY " + groupBy);
        }

        /// <summary>
        /// 获取当前抽奖的奖品实体的副本。
        /// 副本包含抽奖过程中的实时更新的字段，当前抽奖奖品批次是否为最后一批等信息。
        /// </summary>
        /// <returns>当前抽奖的奖品实体的副本。</returns>
        public PrizeInfo GetTopNoDrawed(int id)
        {
            PrizeInfo prizeInfo;

            try
            {
                DataTable table = null;
                // A positive id first tries that specific prize. The query matches it only while
                // its count of drawn winners is below PrizeCount.
                if (id > 0)
                {
                    string filter = string.IsNullOrEmpty(prizeIDFilter) ? "" : string.Format("AND ID NOT IN({0})", prizeIDFilter);
                    string cmdText = @"SELECT ID,PrizeItem,PrizeName,PrizeCount,PerCount,Batches,GroupName,DrawOrder,BatchIndex,PictureFile,FontName,FontSize,FontStyle,JumpColumns,PerGroupWinCount,PerGroupWinCountWay
                            ,(SELECT Count(ID) FROM [Winner] WHERE [Drawed]=1 AND PrizeID=p.ID) AS DrawedCount
                            FROM [Prize] p WHERE ID=" + id + " AND (SELECT Count(ID) FROM [Winner] WHERE [Drawed]=1 AND PrizeID=p.ID)<PrizeCount";

                    table = DB.GetTable(string.Format(cmdText, filter));
                    // A requested prize that is already fully drawn, or that does not exist, falls
                    // through to the general search below.
                    if (table.Rows.Count == 0)
                    {
                        table = null;
                    }
                }

                if (table == null)
                {
                    string filter = string.IsNullOrEmpty(prizeIDFilter) ? "" : string.Format("AND ID NOT IN({0})", prizeIDFilter);

                    // The inner SELECT picks the single ID with the lowest DrawOrder among prizes
                    // that still have undrawn units and are not in prizeIDFilter. The outer SELECT
                    // then computes DrawedCount for that prize. For example, if prize A (order 1)
                    // has 3 of 3 drawn and prize B (order 2) has 1 of 5 drawn, B is returned with
                    // DrawedCount 1.
                    string cmdText = @"SELECT ID,PrizeItem,PrizeName,PrizeCount,PerCount,Batches,GroupName,DrawOrder,BatchIndex,PictureFile,FontName,FontSize,FontStyle,JumpColumns,PerGroupWinCount,PerGroupWinCountWay
                            ,(SELECT Count(ID) FROM [Winner] WHERE [Drawed]=1 AND PrizeID=p.ID) AS DrawedCount
                            FROM [Prize] p WHERE ID IN(SELECT ID FROM [Prize] WHERE (SELECT Count(ID) FROM [Winner] WHERE [Drawed]=1 AND PrizeID=[Prize].ID)<PrizeCount {0} ORDER BY DrawOrder LIMIT 1)";

                    cmdText = string.Format(cmdText, filter);

                    table = DB.GetTable(cmdText);
                }

                prizeInfo = null;
                // When no prize has units left, prizeInfo stays null. PrizeInfoCompute ignores
                // null, so the method returns null with ErrorInfo empty.
                if (table.Rows.Count > 0)
                {
                    prizeInfo = AssignAttribute(table)[0];
                }

                // Fills BatchItems, BatchIndex and Batches from PrizeCount, PerCount and
                // DrawedCount. The returned object therefore shows the batch that the next draw
                // will use.
                this.PrizeInfoCompute(ref prizeInfo);
                this.ErrorInfo = string.Empty;
            }
            catch (Exception e)
            {
                ErrorInfo = e.Message;
                MessageBox.Show(e.Message);
                prizeInfo = null;
            }
            return prizeInfo;
        }

        /// <summary>
        /// Lists every prize with undrawn units, leaving out the IDs in prizeIDFilter. There is no
        /// ORDER BY, so rows come in whatever order SQLite returns. PrizeInfoCompute is not run, so
        /// the batch fields are left as AssignAttribute set them.
        /// </summary>
        public List<PrizeInfo> GetNoDrawedItems()
        {
            this.ErrorInfo = string.Empty;
            try
            {
                string sqlCmd = @"SELECT ID,PrizeItem,PrizeName,PrizeCount,PerCount,Batches,GroupName,DrawOrder,BatchIndex,PictureFile,FontName,FontSize,FontStyle,JumpColumns,PerGroupWinCount,PerGroupWinCountWay
                            ,(SELECT Count(ID) FROM [Winner] WHERE [Drawed]=1 AND PrizeID=p.ID) AS DrawedCount
                            FROM [Prize] p WHERE (SELECT Count(ID) FROM [Winner] WHERE [Drawed]=1 AND PrizeID=p.ID)<PrizeCount {0}";
                string filter = string.IsNullOrEmpty(prizeIDFilter) ? "" : string.Format("AND ID NOT IN({0})", prizeIDFilter);

                DataTable table = DB.GetTable(string.Format(sqlCmd, filter));
                return this.AssignAttribute(table);
            }
            catch (Exception e)
            {
                ErrorInfo = e.Message;
                MessageBox.Show(e.Message);
                // On failure the message is stored and shown, and null is returned, so callers
                // must check for null as well as for an empty list.
                return null;
            }
        }

        /// <summary>
        /// 获得最近一个有没有中奖名单的奖项
        /// </summary>
        /// <returns>获奖名单，如果没有返回null</returns>
        public PrizeInfo GetLastWinPrize()
        {
            // The inner query lists the drawn winners ordered by Grade. The outer query sorts those
            // rows by Order plus PrizeBatch and keeps the latest one.
            DataTable table = DB.GetTable(@"SELECT PrizeID,PrizeBatch,PrizeItem,PrizeName,Grade,Drawed from 
                (SELECT PrizeID,PrizeBatch,PrizeItem,PrizeName,Grade,Drawed,([Order]+PrizeBatch) AS AllOrder from [Winner] 
                where Drawed=1 ORDER BY Grade) ORDER BY AllOrder DESC LIMIT 1");

            // Builds a partial PrizeInfo with only ID, PrizeItem, PrizeName and BatchIndex, the
            // last taken from the winner row's PrizeBatch. All other fields keep their defaults.
            // Null means no winner has been drawn yet.
            if (table.Rows.Count > 0)
            {
                PrizeInfo info = new PrizeInfo();
                info.ID = int.Parse(table.Rows[0]["PrizeID"].ToString());
                info.PrizeItem = table.Rows[0]["PrizeItem"].ToString();
                info.PrizeName = table.Rows[0]["PrizeName"].ToString();
                info.BatchIndex = int.Parse(table.Rows[0]["PrizeBatch"].ToString());
                return info;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// 获取奖项条目名称列表
        /// </summary>
        /// <returns>奖项名称列表</returns>
        public DataTable GetPrizeItems()
        {
            // Returns each prize item name once, ordered by draw order.
            return DB.GetTable("SELECT DISTINCT PrizeItem FROM [Prize] ORDER BY DrawOrder ASC");
        }

        /// <summary>
        /// 获取指定条目的奖品名称列表
        /// </summary>
        /// <param name="prizeItem">奖项名称</param>
        /// <returns>指定条目的奖品名称列表</returns>
        public DataTable GetPrizeNames(string prizeItem)
        {
            // The value "全部" means no filter. Single quotes are doubled so the name stays a valid
            // SQL literal: O'Neil becomes 'O''Neil'.
            string where = (prizeItem.Equals("全部") ? "" : string.Format(@"WHERE PrizeItem='{0}'", prizeItem.Replace("'", "''")));
            string cmdText = @"SELECT DISTINCT PrizeName FROM [Prize] " + where + " ORDER BY DrawOrder ASC";
            return DB.GetTable(cmdText);
        }

        /// <summary>
        /// 按[批次]分组获得批次列表
        /// </summary>
        /// <param name="prizeItem">奖项</param>
        /// <param name="prizeName">奖项名称</param>
        /// <returns>数据表数据</returns>
        public DataTable GetBatchs(string prizeItem, string prizeName)
        {
            // Reads batch numbers from [Winner], not [Prize]. Filters on PrizeItem unless it is
            // "全部", and on PrizeName unless it is empty or "全部".
            string filter;
            if (!prizeItem.Equals("全部"))
            {
                filter = @"WHERE PrizeItem='" + prizeItem.Replace("'", "''") + "'";
            }
            else
            {
                filter = "";
            }

            if (!prizeName.Equals(string.Empty))
            {
                // The keyword is WHERE when no item filter exists yet, otherwise AND. For example,
                // item "全部" with name "B" gives "WHERE PrizeName='B'".
                filter += prizeName.Equals("全部") ? "" : (string.IsNullOrEmpty(filter) ? "WHERE" : "AND") + (string.Format(@" PrizeName='{0}'", prizeName.Replace("'", "''")));
            }

            return DB.GetTable(@"Select DISTINCT PrizeBatch AS BatchIndex from [Winner] " + filter + " ORDER BY PrizeBatch ASC");
        }

        /// <summary>
        /// Replaces the batch fields of the object passed in. BatchItems is the list of batch
        /// sizes, BatchIndex is the number of batches already drawn, and Batches becomes the length
        /// of that list. Any exception is wrapped in a new one whose inner exception is the
        /// original.
        /// </summary>
        public void PrizeInfoCompute(ref PrizeInfo prizeInfo)
        {
            if (prizeInfo == null)
            {
                return;
            }

            try
            {
                int order;
                prizeInfo.BatchItems = GetBatchItems(prizeInfo.PrizeCount, prizeInfo.PerCount, prizeInfo.DrawedCount, out order);
                prizeInfo.BatchIndex = order;

                prizeInfo.Batches = prizeInfo.BatchItems.Count;
            }
            catch (Exception e)
            {
                throw new Exception("奖项“{0}” 的属性发生异常", e);
            }
        }

        /// <summary>
        /// Returns an empty list with batchIndex -1 when PrizeCount or PerCount is below 1, or when
        /// every unit has been drawn. For example, PrizeCount 5 with DrawedCount 5 gives an empty
        /// list.
        /// </summary>
        private List<int> GetBatchItems(int prizeCount, int perCount, int drawedCount, out int batchIndex)
        {
            batchIndex = -1;
            List<int> batchItems = new List<int>();
            if (prizeCount < 1 || perCount < 1 || drawedCount >= prizeCount)
            {
                return batchItems;
            }
            else if (perCount > prizeCount)
            {
                // A round cannot take more than the whole prize, so PerCount 8 on a prize of 5 is
                // treated as 5.
                perCount = prizeCount;
            }

            // When some units are already drawn, the drawn part and the remaining part are split
            // by Segment.AvgCopies separately and then joined. The number of drawn batches becomes
            // batchIndex, which is also the position of the next batch in the list.
            if (drawedCount > 0)
            {
                batchItems = Segment.AvgCopies(drawedCount, perCount);
                batchIndex = batchItems.Count;
                foreach (int count in Segment.AvgCopies(prizeCount - drawedCount, perCount))
                {
                    batchItems.Add(count);
                }
            }
            else
            {
                // When nothing is drawn yet, the next batch is the first one (index 0) and the
                // whole PrizeCount is split at once.
                batchIndex = 0;
                batchItems = Segment.AvgCopies(prizeCount, perCount);
            }

            return batchItems;
        }

        /// <summary>
        /// 获得一个新的抽奖顺序值
        /// </summary>
        /// <returns>新的抽奖顺序值</returns>
        public int GetNewDrawOrder()
        {
            //如果奖项为空时，newOrder 从1开始
            object maxOrder = DB.ExecuteScalar("SELECT MAX(DrawOrder) FROM [Prize]");
            // MAX over an empty table gives no value, which DB.ExecuteScalar is treated here as
            // returning as an empty string. Otherwise the value is parsed and increased by one, so
            // a current maximum of 4 gives 5.
            if (maxOrder.Equals(string.Empty))
            {
                return 1;
            }
            else
            {
                return int.Parse((string)maxOrder) + 1;
            }
        }

        /// <summary>
        /// 过虑禁止在列表中显示的奖项
        /// </summary>
        /// <param name="id">奖项的ID值</param>
        public void AddFilderPrizeID(int id)
        {
            // Appends the ID without checking for duplicates. The list is static, so the exclusion
            // affects every Prize instance until ClearFilderPrizeID runs. For example, adding 3
            // and then 8 to an empty filter gives "3,8".
            prizeIDFilter = prizeIDFilter == string.Empty ? id.ToString() : (prizeIDFilter + "," + id.ToString());
        }
        /// <summary>
        /// 还原先前过虑禁止在列表中显示的奖项
        /// </summary>
        public static void ClearFilderPrizeID()
        {
            // After this, GetTopNoDrawed and GetNoDrawedItems consider every prize again.
            prizeIDFilter = string.Empty;
        }

        /// <summary>
        /// Creates one PrizeInfo per row, in table order. The table must have every column read
        /// below: GetInfo's SELECT * and the pending-prize queries supply them all. Integer columns
        /// are parsed from text. FontSize, JumpColumns and PerGroupWinCount become 0 when empty.
        /// PerGroupWinCountWay goes through bool.Parse, so its text must read true or false in any
        /// letter case.
        /// </summary>
        public List<PrizeInfo> AssignAttribute(DataTable sourceTable)
        {
            List<PrizeInfo> prizeList = new List<PrizeInfo>();
            foreach (DataRow row in sourceTable.Rows)
            {
                PrizeInfo prize = new PrizeInfo();
                prize.ID = int.Parse(row["ID"].ToString());
                prize.PrizeItem = row["PrizeItem"].ToString();
                prize.PrizeName = row["PrizeName"].ToString();
                prize.PictureFile = row["PictureFile"].ToString();
                prize.PrizeCount = int.Parse(row["PrizeCount"].ToString());
                prize.PerCount = int.Parse(row["PerCount"].ToString());
                prize.Batches = int.Parse(row["Batches"].ToString());
                prize.GroupName = row["GroupName"].ToString();
                prize.DrawOrder = int.Parse(row["DrawOrder"].ToString());
                prize.FontName = row["FontName"].ToString();
                prize.FontSize = row["FontSize"].ToString() == "" ? 0 : int.Parse(row["FontSize"].ToString());
                prize.FontStyle = row["FontStyle"].ToString();
                prize.JumpColumns = row["JumpColumns"].ToString() == "" ? 0 : int.Parse(row["JumpColumns"].ToString());
                prize.PerGroupWinCount = row["PerGroupWinCount"].ToString() == "" ? 0 : int.Parse(row["PerGroupWinCount"].ToString());
                prize.PerGroupWinCountWay = bool.Parse(row["PerGroupWinCountWay"].ToString());
                // DrawedCount is only present in the queries that compute it with a subquery on
                // [Winner]. For other tables it keeps its default value.
                if (sourceTable.Columns.Contains("DrawedCount"))
                {
                    prize.DrawedCount = int.Parse(row["DrawedCount"].ToString());
                }

                prizeList.Add(prize);
            }

            return prizeList;
        }

        /// <summary>
        /// 获得一批或所有中奖的奖品ID列表
        /// </summary>
        /// <param name="drawOrder">是否按抽奖顺序（ID:正序，DrawOrder:逆序）</param>
        /// <param name="prizeShowWay">抽奖结果展示方式</param>
        /// <returns>一批或所有中奖的奖品ID列表</returns>
        public List<PrizeInfo> GetWinnerPrize(bool drawOrder, PlayerShowWay prizeShowWay)
        {
            string sql;
            // For the LastBatch and LastPrizeItem display modes, while at least one prize still
            // has units to draw, only the first fully drawn prize by DrawOrder is returned. In
            // every other case, all prizes with a non-null Batches are returned, ordered by
            // DrawOrder when drawOrder is true and by ID when it is false.
            if (prizeShowWay != PlayerShowWay.All && this.ReduecePrizeCount() > 0
                && (prizeShowWay == PlayerShowWay.LastBatch || prizeShowWay == PlayerShowWay.LastPrizeItem))
            {
                sql = "SELECT ID, PrizeItem, PrizeName FROM [Prize] WHERE ID IN(SELECT ID FROM [Prize] WHERE (SELECT Count(ID) FROM [Winner] WHERE [Drawed]=1 AND PrizeID=[Prize].ID)>=PrizeCount AND Batches NOT NULL ORDER BY DrawOrder LIMIT 1)";
            }
            else
            {
                sql = "SELECT ID,PrizeItem,PrizeName FROM [Prize] WHERE Batches IS NOT NULL ORDER BY " + (drawOrder ? "DrawOrder" : "ID");
            }

            DataTable table = DB.GetTable(sql);
            List<PrizeInfo> list = new List<PrizeInfo>();
            foreach (DataRow row in table.Rows)
            {
                // Only ID, PrizeItem and PrizeName are filled in; other fields keep their
                // defaults.
                PrizeInfo prize = new PrizeInfo();
                prize.ID = int.Parse(row["ID"].ToString());
                prize.PrizeItem = row["PrizeItem"].ToString();
                prize.PrizeName = row["PrizeName"].ToString();

                list.Add(prize);
            }
            return list;
        }

        /// <summary>
        /// 分组名是否存在
        /// </summary>
        /// <returns>真还是假</returns>
        public static bool IsExistGroupName()
        {
            // Also stores the result in the static HaveGroupName, so later code can read it
            // without running the query again. Both NULL and empty group names count as "no
            // group".
            HaveGroupName = DB.ExecuteScalarExist(@"SELECT ID FROM [Prize] WHERE [GroupName] IS not NULL AND [GroupName]<>'' LIMIT 1");
            return HaveGroupName;
        }

        /// <summary>
        /// 判断奖项的分组中的人数是否不少于奖项的每轮抽取的人数，当此为真时才可以进行下一步抽奖。为假时设置错误信息并返回假。
        /// </summary>
        /// <param name="prizeID">奖项ID。</param>
        /// <param name="groupNames">奖项的分组名。</param>
        /// <returns>真，假。假表示不能抽奖。</returns>
        public bool ValidPrizeGroupPersonCount(int prizeID, string groupNames)
        {
            // A prize without group names has no group limit, so it can always be drawn.
            if (string.IsNullOrEmpty(groupNames))
            {
                return true;
            }

            // Counts the Person rows matched by the condition that Persons.GetGroupWhere appends
            // after [GroupName]. Drawing is allowed when PerCount is no larger than that count.
            // For example, PerCount 10 against 8 people gives false.
            int personCountInGroup = DB.ExecuteScalarInt(@"SELECT COUNT(ID) FROM [Person] WHERE [GroupName]" + Persons.GetGroupWhere(groupNames, string.Empty));
            int prizeCountPer = DB.ExecuteScalarInt(@"SELECT PerCount FROM [Prize] WHERE ID=" + prizeID);
            bool isEnough = prizeCountPer <= personCountInGroup;
            if (!isEnough)
            {
                // In the message, placeholder {0} receives PerCount and {1} receives the person
                // count.
                ErrorInfo = string.Format(@"第[" + groupNames + "]组中未中人员人数为：{1}"
                                                             + "，而在奖项中设置的每轮抽取的人数为：{0}"
                                                             + "，此时还能抽取。“程序中“每轮抽取人数”(PerCount)在每一轮抽取时都要用！”",
                                                             prizeCountPer, personCountInGroup);
            }
            return isEnough;
        }

        public int GetPrizeTotal()
        {
            // SUM over an empty table gives no value, which is read here as a null or empty string
            // and reported as 0.
            string isAll = (string)DB.ExecuteScalar(@"SELECT SUM([PrizeCount]) FROM [Prize]");
            if (!string.IsNullOrEmpty(isAll))
            {
                return int.Parse(isAll);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 是否还有可抽取的奖项
        /// </summary>
        /// <returns>可抽取的奖项数</returns>
        public int ReduecePrizeCount()
        {
            // Counts the prizes whose drawn winners are still fewer than PrizeCount and whose
            // Batches is set. GetWinnerPrize uses this count to decide whether a draw is still
            // under way.
            return DB.ExecuteScalarInt(@"SELECT COUNT(ID) FROM [Prize] WHERE (SELECT Count(ID) FROM [Winner] WHERE [Drawed]=1 AND PrizeID=[Prize].ID)<PrizeCount AND Batches NOT NULL");
        }

        /// <summary>
        /// 合并奖项的条目名称和名称。
        /// </summary>
        /// <param name="prizeItem">条目名称</param>
        /// <param name="prizeName">名称</param>
        /// <returns>合并后的字符串</returns>
        public static string FormatPrizeName(string prizeItem, string prizeName)
        {
            // Joins the two names as "item-name:", so ("A", "B") gives "A-B:". When either part is
            // null or empty, only the other part is returned, without a separator. When both are
            // empty, prizeName itself is returned.
            if (string.IsNullOrEmpty(prizeItem))
            {
                return prizeName;
            }
            else if (string.IsNullOrEmpty(prizeName))
            {
                return prizeItem;
            }
            else
            {
                return prizeItem + "-" + prizeName + ":";
            }
        }
    }
}

/*
 * Runs the people, winner and preset-winner logic of a lucky draw as SQL against a SQLite database
 * through the DB helper, working on the Persons, Winners, FixWinners, BlackName and Configs tables
 * and on NoWinners. The drawing methods read candidates from NoWinners, mix in preset winners from
 * FixWinners, and give each person a PrivacyNo, either through PrivacyInfo.Convert or as a copy of
 * PersonNo. They then split the list into the batches of a PrizeInfo, and SaveWinners writes one
 * batch into Winners. When Crypto.CheckZhuCe() returns false, candidate queries are cut to at most
 * 30 minus the current number of winners. Most methods that change data call
 * Gloable.ClearCache(true, true), and many report failure through the errorInfo field, a returned
 * message or a MessageBox instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using LuckyDraw.Model;

namespace LuckyDraw.Bll
{
    // 现有需要抽奖的人员资料
    public class Persons
    {
        /// <summary>
        /// Holds the last error text on this instance. ValidPerson, IsExist, AddNew, Modify and
        /// GetTopNoWinnerList write it, so callers must read it right after the call that set it.
        /// Several of those methods reset it to empty at their start.
        /// </summary>
        public string errorInfo;
        public const int MaxShowPersonCount = 1000;
        /// <summary>
        /// Row limit for the candidate query in GetNoWinners when Crypto.CheckZhuCe() is true.
        /// </summary>
        public const int MaxNoWinnerCount = 6000;

        /// <summary>
        /// Static, so one value is shared by every Persons instance in the process.
        /// </summary>
        public static bool ReloadNoWinnerList = true;
        public static bool ReCalcJumpFontSize = true;
        /// <summary>
        /// Tip text for the 30-person limit that GetNoWinners and GetFixWinners apply when
        /// Crypto.CheckZhuCe() is false.
        /// </summary>
        public const string NoRegisterTip = "\r\n(未注册版只能在‘前30名’范围内抽取，注册后不限!)";
        #region 系统唯一性相关操作
        /// <summary>
        /// Static lock object, so AddPhotoForDraraTix is serialized across all Persons instances in
        /// the process, not just within one.
        /// </summary>
        private static object lockhelper = new object();
        /// <summary>
        /// Process-wide cache of Configs.MachineCode. An empty value means it has not been loaded
        /// yet.
        /// </summary>
        private static string machineCode = "";
        private static string regCode = "";

        /// <summary>
        /// Loads Configs.RegCode lazily and caches it in the static regCode. While the cached value
        /// is null or empty, every call queries the database again. Once a non-empty value is
        /// cached, later database changes are not seen unless SaveRegCode sets the cache.
        /// </summary>
        public static string GetRegCode()
        {
            if (string.IsNullOrEmpty(regCode))
            {
                regCode = (string)DB.ExecuteScalar("select RegCode from Configs");
            }
            return regCode;
        }

        /// <summary>
        /// Same lazy caching as GetRegCode, but for Configs.MachineCode held in the static
        /// machineCode.
        /// </summary>
        public static string GetMachineCode()
        {
            if (string.IsNullOrEmpty(machineCode))
            {
                machineCode = (string)DB.ExecuteScalar("select MachineCode from Configs");
            }
            return machineCode;
        }

        /// <summary>
        /// Puts both values into the static caches before writing, so GetMachineCode and GetRegCode
        /// return them even if the write then fails. If Configs already has rows, every row is
        /// updated; otherwise a single row is inserted. The return value is the bool from
        /// DB.ExecuteNonQuery.
        /// </summary>
        public bool SaveRegCode(string machineCode, string zame)
        {
            // The parameter shadows the static field, so the class name is needed to reach the
            // cache.
            Persons.machineCode = machineCode;
            Persons.regCode = zame;
            string sql;
            if (DB.ExecuteScalarInt("select count(*) from Configs") != 0)
            {
                sql = "update Configs set MachineCode =@MachineCode,RegCode =@RegCode";
            }
            else
            {
                sql = "insert into Configs(MachineCode,RegCode) values(@MachineCode,@RegCode)";
            }
            List<SQLiteParameter> paras= new List<SQLiteParameter>();
            paras.Add(new SQLiteParameter("@MachineCode", machineCode));
            paras.Add(new SQLiteParameter("@RegCode", zame));
            return DB.ExecuteNonQuery(sql,paras);
        }

        /// <summary>
        /// Writes RegCode to every Configs row. The static regCode cache is left as it is, so
        /// GetRegCode keeps returning the value it cached earlier in this process.
        /// </summary>
        public static void UpdateRegCode(string regCode)
        {
            DB.ExecuteNonQuery("update Configs set RegCode =@RegCode", "@RegCode", regCode);
        }
        #endregion

        #region 抽奖相关操作
        // 克隆一份人员列表(对象是全新)
        public List<PersonInfo> CloneWinnerList(List<PersonInfo> sourceList)
        {
            // Only ID, PersonNo, Remark, GroupName and Photo are passed to the new object. Members
            // outside that constructor call, such as PrivacyNo, are not carried over. An empty
            // source gives an empty list.
            List<PersonInfo> destList = new List<PersonInfo>();
            foreach (PersonInfo personInfo in sourceList)
            {
                PersonInfo destInfo = new PersonInfo(personInfo.ID, personInfo.PersonNo, personInfo.Remark, personInfo.GroupName, personInfo.Photo);
                destList.Add(destInfo);
            }
            return destList;
        }

        // 将数据表转换为人员列表
        public List<string> ToPersonStringList(DataTable dt)
        {
            // Takes column 0 of every row as text, in table order. The winner queries below select
            // PersonNo as their only column, so this yields person numbers.
            List<string> result = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                result.Add(dr[0].ToString());
            }
            return result;
        }

        // 获取群组名称过滤条件
        public static string GetGroupWhere(string[] groupNames, string tableAliaName)
        {
            // The alias is normalized to end in exactly one dot. For example, "p" and "p." both
            // become "p.", and a null or empty alias gives no prefix.
            if (string.IsNullOrEmpty(tableAliaName))
            {
                tableAliaName = "";
            }
            else
            {
                tableAliaName = tableAliaName.TrimEnd('.') + ".";
            }
            string strWhere = string.Empty;
            if (groupNames != null && groupNames.Length > 0)
            {
                for (int i = 0; i < groupNames.Length; i++)
                {
                    // Single quotes are doubled so a name can sit inside the SQL string literal,
                    // and a null entry becomes an empty name.
                    strWhere += " or " + tableAliaName + "GroupName='" + (groupNames[i] ?? string.Empty).Replace("'", "''") + "'";
                }
                // Substring(4) strips the leading " or ". Trace for names {"A","B"} and alias "p":
                // " and (p.GroupName='A' or p.GroupName='B')". A null or empty array returns an
                // empty string, which adds no filter.
                strWhere = " and (" + strWhere.Substring(4) + ")";
            }
            return strWhere;
        }

        // 获取群组名称过滤条件
        public static string GetGroupWhere(string groupName, string tableAliaName)
        {
            // Accepts a comma-separated list, so "A,B" filters on both groups. Null or empty
            // returns an empty string, meaning all groups.
            if (!string.IsNullOrEmpty(groupName))
            {
                return GetGroupWhere(groupName.Split(','), tableAliaName);
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        #region 人员资料维护相关
        #region 添加白名单人员

        // 添加黑名单
        public void AddBlack(string ids)
        {
            // The cache is cleared before the insert, so it is cleared even when the insert fails.
            Gloable.ClearCache(true, true);
            try
            {
                // ids must be a ready-made comma-separated list such as "3,7", because it is
                // pasted into IN(...). Only IDs present in Persons are taken, and "insert or
                // ignore" skips rows that conflict with a constraint instead of failing. Errors
                // are shown in a MessageBox and not rethrown.
                DB.ExecuteSql("insert or ignore into BlackName(PersonID)Select ID From Persons Where ID IN(" + ids + ")");
                DoLog.Insert("操作白名单，添加白名单:" + ids);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        // 取消黑名单
        public void CancelBlack(string ids)
        {
            Gloable.ClearCache(true, true);
            try
            {
                // A null or empty ids removes every BlackName row, not none.
                if (string.IsNullOrEmpty(ids))
                {
                    DB.ExecuteSql("delete from BlackName");
                }
                else
                {
                    DB.ExecuteSql("delete from BlackName where PersonID in(" + ids + ")");
                }
                DoLog.Insert("操作白名单，取消白名单:" + ids);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region 获取群组名称相关

        // 获取群组名称
        public DataTable GetGroupNames()
        {
            // Returns distinct, sorted group names, leaving out null, empty and the literal value
            // '空'.
            return DB.GetTable("select  distinct GroupName from Persons where ifnull(GroupName,'')<>'' and ifnull(GroupName,'空')<>'空' and ifnull(GroupName,'')<>'' and ifnull(GroupName,'空')<>'空' order by GroupName");
        }

        // 获取群组总数
        public int GetGroupNamesCount()
        {
            // Counts the same distinct set that GetGroupNames returns.
            return DB.ExecuteScalarInt("select count(1) from (select  distinct GroupName from Persons where ifnull(GroupName,'')<>'' and ifnull(GroupName,'空')<>'空' and ifnull(GroupName,'')<>'' and ifnull(GroupName,'空')<>'空')");
        }

        // 返回逗号分隔的群组名称
        public string GetGroupNameByCamma()
        {
            // Joins the names from GetGroupNames with commas, for example "A,B,C". This is the
            // form that GetGroupWhere(string, ...) and GetWinnersFromPerGroup split again.
            DataTable dtGroup = GetGroupNames();

            if (dtGroup.Rows.Count > 0)
            {
                string[] groupNames = new string[dtGroup.Rows.Count];
                for (int i = 0; i < dtGroup.Rows.Count; i++)
                {
                    groupNames[i] = dtGroup.Rows[i][0].ToString();
                }
                return string.Join(",", groupNames);
            }
            else
            {
                return string.Empty;
            }
        }

        #endregion

        #region 当前中奖号码

        // 获取具体批号的中奖号码
        public DataTable GetGroupNames(List<int> ids)
        {
            // Builds the IN list from the IDs; for example {3,5} gives "3,5," and TrimEnd removes
            // the last comma.
            StringBuilder strID = new StringBuilder();
            foreach (int id in ids)
            {
                strID.Append(id);
                strID.Append(",");
            }
            // Unlike GetGroupNames, only empty group names are left out here; rows with a null
            // GroupName fail the <> test in SQL and drop out as well.
            return DB.GetTable("select distinct GroupName from Persons where GroupName<>'' and ID IN(" + strID.ToString().TrimEnd(',') + ") order by GroupName");
        }

        // 获取未中奖号码列表
        public List<PersonInfo> GetTopNoWinnerList(PrivacyInfo privacyInfo, string groupName)
        {
            // Exceptions are caught and put into errorInfo. The caller then gets whatever rows
            // were added before the failure, and errorInfo is empty only after a full success.
            List<PersonInfo> result = new List<PersonInfo>();
            try
            {
                foreach (DataRow dr in GetNoWinners(groupName).Rows)
                {
                    // The third constructor argument is true for each candidate. Only column 0 and
                    // Photo are read from the row.
                    result.Add(new PersonInfo(dr[0].ToString(), dr["Photo"].ToString(), true));
                }
                // 隐私化设置
                if (privacyInfo.Enabled)
                {
                    // Every person ends up with a PrivacyNo, either converted or a plain copy.
                    // Display code can therefore always read PrivacyNo. privacyInfo must not be
                    // null.
                    result.ForEach(delegate(PersonInfo personInfo)
                    {
                        personInfo.PrivacyNo = privacyInfo.Convert(personInfo.PersonNo);
                    });
                }
                else
                {
                    result.ForEach(delegate(PersonInfo personInfo)
                    {
                        personInfo.PrivacyNo = personInfo.PersonNo;
                    });
                }
                errorInfo = string.Empty;
            }
            catch (Exception ex)
            {
                errorInfo = ex.Message;
            }
            return result;
        }

        // 获取前30人的未中奖号码
        private DataTable GetNoWinners(string groupName)
        {
            DataTable dt;
            // No table alias is used, because the queries below read NoWinners directly.
            string groupWhere = Persons.GetGroupWhere(groupName, "");
            if (Crypto.CheckZhuCe())
            {
                // The {0} slot takes the group filter, which starts with " and" or is empty, so
                // "where 1=1" stays valid either way. At most MaxNoWinnerCount rows are returned.
                dt = DB.GetTable(string.Format("select * from NoWinners where 1=1{0} limit 0," + Persons.MaxNoWinnerCount.ToString(), groupWhere));
            }
            else
            {
                int currentWinCount = DB.ExecuteScalarInt("SELECT count(*) from Winners");
                // Trace: with 12 winners, viewCount is 18; with 30 or more, viewCount is 0 and the
                // query returns no rows.
                int viewCount = currentWinCount > 30 ? 0 : 30 - currentWinCount; // 如果是非注册版本最多只能在剩余30个人员中抽取
                // The row limit is applied before the group filter, so a group filter can return
                // fewer than viewCount rows.
                dt = DB.GetTable("select * from NoWinners limit 0," + viewCount.ToString());
                if (string.IsNullOrEmpty(groupName) == false)
                {
                    DataView view = dt.DefaultView;
                    // A DataView RowFilter takes no leading "and". Substring(4) turns " and
                    // (GroupName='A')" into " (GroupName='A')", and the filtered view is copied
                    // into a new table.
                    view.RowFilter = groupWhere.StartsWith(" and") ? groupWhere.Substring(4) : groupWhere;
                    return view.ToTable();
                }
            }
            return dt;
        }

        // 获取未中奖号码表
        public DataTable GetNoWinners()
        {
            // Returns every NoWinners row, with no group filter, 30-person cut or row limit.
            return DB.GetTable("select * from NoWinners");
        }

        // 获取未出奖人员总数
        public int GetNoWinnerTotal()
        {
            return DB.ExecuteScalarInt("select count(*) from NoWinners");
        }

        #endregion

        #region 固定设奖号码相关

        // 固定设奖，设定没有预设获奖人的获奖者相关
        public void GetFixWinners(ref PrizeInfo prizeInfo, PrivacyInfo privacyInfo)
        {
            // Rebuilds the list with one empty inner list per batch, so that FixWinnerItemList[i]
            // lines up with BatchItems[i]. Batches before BatchIndex stay empty.
            prizeInfo.FixWinnerItemList = new List<List<PersonInfo>>(prizeInfo.Batches);
            for (int i = 0; i < prizeInfo.Batches; i++)
            {
                prizeInfo.FixWinnerItemList.Add(new List<PersonInfo>());
            }
            // Number of places still to fill for this prize. For example, PrizeCount 15 with 5
            // already drawn gives 10.
            int restCount = prizeInfo.PrizeCount - prizeInfo.GetDrawedPrizeCount();
            // Taken from FixWinners.IsRandom(). It decides both the SQL order of preset winners
            // and whether they are put at the front or at random positions further down.
            bool isOrderly = FixWinners.IsRandom() == false;
            string groupWhere = Persons.GetGroupWhere(prizeInfo.GroupName, "");
            DataTable fixWinnerTable;
            DataTable noWinnerTable;
            if (Crypto.CheckZhuCe())
            {
                // Preset winners for this prize, limited by the group filter and by restCount. In
                // orderly mode they come in FixWinners.ID order, otherwise in random() order.
                fixWinnerTable = DB.GetTable("select Persons.PersonNo,Persons.Photo from FixWinners inner join Persons on FixWinners.PersonID=Persons.ID where FixWinners.PrizeID=" + prizeInfo.ID.ToString() + groupWhere + " order by " + (isOrderly ? "FixWinners.ID" : "random()") + " limit " + restCount.ToString());
                // Whichever branch runs, the row limit is restCount minus the preset winners
                // found. For example, 10 places and 2 preset rows give at most 8 regular
                // candidates.
                if (Blackers.HaveBlacker == false)
                {
                    // This branch leaves out everyone who is preset for any prize. The blacklist
                    // branch below does the same and also leaves out blacklisted
                    // persons.
                    noWinnerTable = DB.GetTable("select PersonNo,Photo from NoWinners where ID not in(select PersonID from FixWinners)" + groupWhere + " limit 0," + (restCount - fixWinnerTable.Rows.Count).ToString());
                }
                else
                {
                    noWinnerTable = DB.GetTable("select PersonNo,Photo from NoWinners where ID not in(select PersonID from FixWinners) and ID not in(select PersonID from BlackName)" + groupWhere + " limit 0," + (restCount - fixWinnerTable.Rows.Count).ToString());
                }
            }
            else
            {
                int alreadyHaveWinnerTotalCount = DB.ExecuteScalarInt("select count(*) from Winners");
                // Same cut as in GetNoWinners: the places left are 30 minus the winners so far,
                // and never less than 0.
                int viewCount = alreadyHaveWinnerTotalCount > 30 ? 0 : 30 - alreadyHaveWinnerTotalCount;
                // Highest ID among the 30 lowest Persons IDs, or 0 when Persons is empty. Both
                // queries below are kept to IDs at or below it.
                int lastPersonID = DB.ExecuteScalarInt("select ifnull(max(ID),0) from (select ID from Persons order by ID limit 0,30)");
                // Trace: restCount 25 with viewCount 18 becomes 18, while restCount 10 stays 10.
                restCount = restCount > viewCount ? viewCount : restCount;
                // In this branch the group filter is not part of the preset-winner query, and the
                // rows are not ordered.
                fixWinnerTable = DB.GetTable("select Persons.PersonNo,Persons.Photo from FixWinners inner join Persons on FixWinners.PersonID=Persons.ID where FixWinners.PrizeID=" + prizeInfo.ID.ToString() + " and Persons.ID<=" + lastPersonID.ToString() + " limit 0," + restCount.ToString());
                restCount -= fixWinnerTable.Rows.Count;
                // GroupName is selected here only so that the RowFilter below can test it. The
                // candidate limit is already reduced by the preset rows found.
                noWinnerTable = DB.GetTable("select PersonNo,Photo,GroupName from NoWinners where ID not in(select PersonID from FixWinners) and ID<=" + lastPersonID.ToString() + " limit 0," + restCount.ToString());
                if (string.IsNullOrEmpty(prizeInfo.GroupName) == false)
                {
                    DataView view = noWinnerTable.DefaultView;
                    // As in GetNoWinners, the group filter runs after the row limit, so the result
                    // can be smaller than restCount.
                    view.RowFilter = groupWhere.StartsWith(" and") ? groupWhere.Substring(4) : groupWhere;
                    noWinnerTable = view.ToTable();
                }
            }

            // 固定设奖人员按顺序排在前面或随机插入
            if (isOrderly)
            {
                // Inserting at 0, 1, 2 and so on keeps the preset winners first and in query
                // order. Since batches are filled from the front, they land in the earliest open
                // batch.
                int insertIndex = 0;
                foreach (DataRow fixRow in fixWinnerTable.Rows)
                {
                    DataRow newRow = noWinnerTable.NewRow();
                    // Only the first two columns are copied. The queries put PersonNo and Photo at
                    // indexes 0 and 1, which the name-based reads below rely on.
                    newRow[0] = fixRow[0];
                    newRow[1] = fixRow[1];
                    noWinnerTable.Rows.InsertAt(newRow, insertIndex);
                    insertIndex++;
                }
            }
            else
            {
                Random random = new Random();
                foreach (DataRow fixRow in fixWinnerTable.Rows)
                {
                    DataRow newRow = noWinnerTable.NewRow();
                    newRow[0] = fixRow[0];
                    newRow[1] = fixRow[1];
                    // Next(Count) gives an index from 0 to Count - 1, so a preset winner can go
                    // anywhere except after the current last row. On an empty table Next(0)
                    // returns 0.
                    noWinnerTable.Rows.InsertAt(newRow, random.Next(noWinnerTable.Rows.Count));
                }
            }

            List<PersonInfo> personList = new List<PersonInfo>();
            foreach (DataRow dr in noWinnerTable.Rows)
            {
                // Reads by column name, so tables with or without GroupName both work.
                PersonInfo personInfo = new PersonInfo(dr["PersonNo"].ToString());
                personInfo.Photo = dr["Photo"].ToString();
                personList.Add(personInfo);
            }

            // With no candidates at all, BatchIndex is moved to BatchItems.Count and
            // FixWinnerItemList keeps only empty lists.
            if (personList.Count == 0)
            {
                prizeInfo.BatchIndex = prizeInfo.BatchItems.Count;
                return;
            }

            if (privacyInfo.Enabled)
            {
                personList.ForEach(delegate(PersonInfo personInfo)
                {
                    personInfo.PrivacyNo = privacyInfo.Convert(personInfo.PersonNo);
                });
            }
            else
            {
                personList.ForEach(delegate(PersonInfo personInfo)
                {
                    personInfo.PrivacyNo = personInfo.PersonNo;
                });
            }

            // 按批次分配中奖人
            int personIndex = 0;
            // personIndex carries over between batches, so each person is given to exactly one
            // batch. Both loops stop as soon as the list runs out, leaving the later batches
            // empty.
            for (int batchIndex = prizeInfo.BatchIndex; batchIndex < prizeInfo.Batches; batchIndex++)
            {
                List<PersonInfo> batchWinners = new List<PersonInfo>();
                for (int i = 0; i < prizeInfo.BatchItems[batchIndex]; i++)
                {
                    // Trace: with BatchItems {5,5,5}, BatchIndex 1 and 7 people, batch 1 gets
                    // people 0 to 4 and batch 2 gets people 5 and 6.
                    batchWinners.Add(personList[personIndex]);
                    personIndex++;
                    if (personIndex == personList.Count)
                    {
                        break;
                    }
                }
                // A batch that received nobody keeps the empty list created at the start.
                if (batchWinners.Count > 0)
                {
                    prizeInfo.FixWinnerItemList[batchIndex] = batchWinners;
                }
                if (personIndex == personList.Count)
                {
                    break;
                }
            }

            // 人数不足时按实际人数调整各批次数量
            int lastBatchIndex = prizeInfo.BatchItems.Count - 1;
            // Only the last batch is checked. If it is short, every batch from BatchIndex on has
            // its BatchItems count set to the number actually given, so in the trace above
            // BatchItems[2] goes from 5 to 2.
            if (prizeInfo.BatchItems[lastBatchIndex] != prizeInfo.FixWinnerItemList[lastBatchIndex].Count)
            {
                for (int batchIndex = prizeInfo.BatchIndex; batchIndex < prizeInfo.Batches; batchIndex++)
                {
                    if (prizeInfo.BatchItems[batchIndex] != prizeInfo.FixWinnerItemList[batchIndex].Count)
                    {
                        prizeInfo.BatchItems[batchIndex] = prizeInfo.FixWinnerItemList[batchIndex].Count;
                    }
                }
            }
        }

        // 固定设奖，中奖人随机选项
        public void GetWinnersFromPerGroup(ref PrizeInfo prizeInfo, PrivacyInfo privacyInfo)
        {
            // The per-group count is forced to 1 on the PrizeInfo the caller passed in, whatever
            // it was before.
            prizeInfo.PerGroupWinCount = 1;
            // Each group becomes a sub-select of one random NoWinners row, and the sub-selects are
            // joined with "union". Because union drops duplicate rows, a group contributes at most
            // one person.
            string groupSql = " union select * from (select PersonNo,Photo,GroupName from NoWinners where GroupName='{0}' order by random() limit " + prizeInfo.PerGroupWinCount.ToString() + ")";
            string[] groupNames;
            if (string.IsNullOrEmpty(prizeInfo.GroupName) == false)
            {
                // With no GroupName on the prize, every group from GetGroupNameByCamma is used. If
                // there are no groups at all, Split yields one empty name, which matches
                // GroupName=''.
                groupNames = prizeInfo.GroupName.Split(',');
            }
            else
            {
                groupNames = GetGroupNameByCamma().Split(',');
            }
            string strSql = "";
            foreach (string groupName in groupNames)
            {
                strSql += string.Format(groupSql, groupName.Replace("'", "''"));
            }
            if (strSql != "")
            {
                // Substring(7) removes the leading " union ", which is 7 characters, from the
                // first sub-select.
                strSql = strSql.Substring(7);
            }

            List<PersonInfo> personList = new List<PersonInfo>();
            foreach (DataRow dr in DB.GetTable(strSql).Rows)
            {
                PersonInfo personInfo = new PersonInfo(dr["PersonNo"].ToString());
                personInfo.Photo = dr["Photo"].ToString();
                personInfo.GroupName = dr["GroupName"].ToString();
                personList.Add(personInfo);
            }

            // 同组有固定设奖人员时替换为固定设奖人员
            foreach (PersonInfo personInfo in personList)
            {
                // For each drawn person, one random preset winner of this prize from the same
                // group, if any, replaces that person. The list stays at one person per group.
                DataTable dt = DB.GetTable("select Persons.PersonNo,Persons.Photo from FixWinners inner join Persons on FixWinners.PersonID=Persons.ID where FixWinners.PrizeID=" + prizeInfo.ID.ToString() + " and Persons.GroupName='" + personInfo.GroupName.Replace("'", "''") + "' order by random() limit 0,1");
                if (dt.Rows.Count > 0)
                {
                    personInfo.PersonNo = dt.Rows[0]["PersonNo"].ToString();
                    personInfo.Photo = dt.Rows[0]["Photo"].ToString();
                }
            }

            // When PerGroupWinCountWay is false the list is shuffled. When it is true the order
            // from the union query is kept.
            if (prizeInfo.PerGroupWinCountWay == false)
            {
                Random random = new Random();
                List<PersonInfo> winners = new List<PersonInfo>();
                foreach (PersonInfo personInfo in personList)
                {
                    // Inserting each person at a random index from 0 to Count gives a random
                    // order. For example, the second person goes before or after the first with
                    // equal chance.
                    winners.Insert(random.Next(winners.Count + 1), personInfo);
                }
                personList = winners;
            }

            if (privacyInfo.Enabled)
            {
                personList.ForEach(delegate(PersonInfo personInfo)
                {
                    personInfo.PrivacyNo = privacyInfo.Convert(personInfo.PersonNo);
                });
            }
            else
            {
                personList.ForEach(delegate(PersonInfo personInfo)
                {
                    personInfo.PrivacyNo = personInfo.PersonNo;
                });
            }

            // Rebuilds one empty list per batch. Only the slot at BatchIndex is filled below.
            prizeInfo.FixWinnerItemList = new List<List<PersonInfo>>(prizeInfo.Batches);
            for (int i = 0; i < prizeInfo.Batches; i++)
            {
                prizeInfo.FixWinnerItemList.Add(new List<PersonInfo>());
            }

            // Fits the list to the current batch. With fewer people, BatchItems[BatchIndex]
            // shrinks to the list size. With the same count the list is used as it is. With more
            // people the tail is cut: for example, CurrentBatchCount 3 and 5 groups drops the last
            // 2.
            if (prizeInfo.CurrentBatchCount > personList.Count)
            {
                prizeInfo.BatchItems[prizeInfo.BatchIndex] = personList.Count;
                prizeInfo.FixWinnerItemList[prizeInfo.BatchIndex] = personList;
            }
            else if (prizeInfo.CurrentBatchCount == personList.Count)
            {
                prizeInfo.FixWinnerItemList[prizeInfo.BatchIndex] = personList;
            }
            else
            {
                while (prizeInfo.CurrentBatchCount < personList.Count)
                {
                    personList.RemoveAt(personList.Count - 1);
                }
                prizeInfo.BatchItems[prizeInfo.BatchIndex] = personList.Count;
                prizeInfo.FixWinnerItemList[prizeInfo.BatchIndex] = personList;
            }
        }
        #endregion

        #region 中奖号码相关操作

        // 获取人员总数
        public int GetPersonTotal()
        {
            return DB.ExecuteScalarInt("select count(*) from Persons");
        }

        // 获取中奖名单
        public DataTable GetWinners(string prizeItem, string prizeName, string winBatchOrder, string keyword, bool isReceive)
        {
            // The {0} slot takes the filter built below. Each part starts with " and", so "where
            // 1=1" stays valid when there are no filters.
            string sql = "select Winners.ID,Prizes.PrizeItem,Prizes.PrizeName,Winners.BatchOrder,Persons.PersonNo,Persons.Remark,Persons.GroupName,Persons.Photo,Winners.IsReceive,Winners.IsAbstain from Winners inner join Persons on Winners.PersonID=Persons.ID inner join Prizes on Winners.PrizeID=Prizes.ID where 1=1{0} order by Winners.PrizeID,Winners.BatchOrder,Winners.OrderInBatch";
            string strWhere = string.Empty;
            // An empty value or "全部" means no filter on that field.
            if (prizeItem != string.Empty && !prizeItem.Equals("全部"))
            {
                strWhere = string.Format(" and Prizes.PrizeItem='{0}'", prizeItem.Replace("'", "''"));
            }
            if (prizeName != string.Empty && !prizeName.Equals("全部"))
            {
                strWhere += string.Format(" and Prizes.PrizeName='{0}'", prizeName.Replace("'", "''"));
            }
            int batchOrder;
            // A batch text that does not parse as an integer is ignored, so the list is not
            // filtered on it.
            if (winBatchOrder != string.Empty && !winBatchOrder.Equals("全部") && int.TryParse(winBatchOrder, out batchOrder))
            {
                strWhere += string.Format(" and Winners.BatchOrder={0}", batchOrder);
            }
            if (!keyword.Equals(string.Empty))
            {
                // Matches the keyword as a substring of PersonNo, Remark or GroupName. Quotes are
                // doubled, but % and _ in the keyword still act as LIKE wildcards.
                strWhere += string.Format(" and (Persons.PersonNo like '%{0}%' or Persons.Remark like '%{0}%' or Persons.GroupName like '%{0}%')", keyword.Replace("'", "''"));
            }
            // true keeps only received prizes. false applies no filter, so it does not mean "not
            // received".
            if (isReceive)
            {
                strWhere += " and Winners.IsReceive=1";
            }
            return DB.GetTable(string.Format(sql, strWhere));
        }

        // 获取某奖项的中奖号码
        public List<string> GetWinners(int prizeID)
        {
            // Numbers are returned in draw order: batch, then position within the batch.
            DataTable dt = DB.GetTable("select Persons.PersonNo from Winners inner join Persons on Winners.PersonID=Persons.ID where Winners.PrizeID=" + prizeID.ToString() + " order by Winners.BatchOrder,Winners.OrderInBatch");
            return ToPersonStringList(dt);
        }

        // 获取全部中奖号码
        public List<string> GetWinners(bool isAsc)
        {
            // The sort direction applies to both PrizeID and Winners.ID.
            DataTable dt = DB.GetTable("select Persons.PersonNo from Winners inner join Persons on Winners.PersonID=Persons.ID order by Winners.PrizeID " + (isAsc ? "asc" : "desc") + ",Winners.ID " + (isAsc ? "asc" : "desc"));
            return ToPersonStringList(dt);
        }

        // 获取最后一个奖项的中奖号码
        public List<string> GetLastPrizeWinners()
        {
            // The "last prize" is the PrizeID of the Winners row with the highest ID. With no
            // winners the result is empty.
            DataTable dt = DB.GetTable("select Persons.PersonNo from Winners inner join Persons on Winners.PersonID=Persons.ID where Winners.PrizeID=(select PrizeID from Winners order by ID desc limit 0,1) order by Winners.BatchOrder,Winners.OrderInBatch");
            return ToPersonStringList(dt);
        }

        // 获取最后一批的中奖号码
        public List<string> GetLastBatchWinners()
        {
            // Prize and batch both come from the same Winners row with the highest ID, so this is
            // the batch written most recently.
            DataTable dt = DB.GetTable("select Persons.PersonNo from Winners inner join Persons on Winners.PersonID=Persons.ID where Winners.PrizeID=(select PrizeID from Winners order by ID desc limit 0,1) and Winners.BatchOrder=(select BatchOrder from Winners order by ID desc limit 0,1) order by Winners.OrderInBatch");
            return ToPersonStringList(dt);
        }

        // 获取某奖项最后一批的中奖号码
        public List<string> GetLastBatchWinners(int prizeID)
        {
            // Uses the highest BatchOrder of the given prize. A prize with no winners gives an
            // empty list.
            DataTable dt = DB.GetTable("select Persons.PersonNo from Winners inner join Persons on Winners.PersonID=Persons.ID inner join (select PrizeID,max(BatchOrder) as LastBatch from Winners where PrizeID=" + prizeID.ToString() + " group by PrizeID) as LastBatches on Winners.PrizeID=LastBatches.PrizeID and Winners.BatchOrder=LastBatches.LastBatch order by Winners.OrderInBatch");
            return ToPersonStringList(dt);
        }

        // 保存中奖号码
        public bool SaveWinners(PrizeInfo prizeInfo, System.Collections.Generic.List<PersonInfo> personList)
        {
            // BatchIndex is stored directly as BatchOrder. PersonID is looked up by PersonNo, and
            // a number missing from Persons gives a NULL PersonID.
            string sqlInitWinner = "insert into Winners(PrizeID,BatchOrder,OrderInBatch,PersonID) values(" + prizeInfo.ID + "," + prizeInfo.BatchIndex + ",@OrderInBatch,(select ID from Persons where PersonNo=@PersonNo))";
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand(sqlInitWinner);
                command.Connection = conn;
                SQLiteParameter paraOrderInBatch = new SQLiteParameter("@OrderInBatch", DbType.Int32);
                command.Parameters.Add(paraOrderInBatch);
                SQLiteParameter paraPersonNo = new SQLiteParameter("@PersonNo", DbType.String);
                command.Parameters.Add(paraPersonNo);
                conn.Open();
                SQLiteTransaction transaction = conn.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    // OrderInBatch starts at 1 and follows the list order. The GetWinners and
                    // GetLastBatchWinners queries sort by it.
                    int orderInBatch = 1;
                    foreach (PersonInfo personInfo in personList)
                    {
                        paraOrderInBatch.Value = orderInBatch;
                        paraPersonNo.Value = personInfo.PersonNo;
                        command.ExecuteNonQuery();
                        orderInBatch++;
                    }
                    // All rows are committed together. On any failure the transaction is rolled
                    // back, so no part of the batch stays, and the method returns false after a
                    // MessageBox.
                    transaction.Commit();
                    conn.Close();
                    return true;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
        }
        #endregion
        #region 取消中奖相关

        /// <summary>
        /// 取消中奖
        /// </summary>
        public void CancelWinners()
        {
            CancelWinners(string.Empty);
        }

        /// <summary>
        /// 取消中奖
        /// </summary>
        public void CancelWinner(int id)
        {
            // Each overload builds a condition starting with " and" for CancelWinners(string). For
            // example, prize 4 and batch 2 give " and Winners.PrizeID=4 and BatchOrder = 2".
            CancelWinners(" and Winners.ID=" + id.ToString());
        }

        /// <summary>
        /// 取消中奖
        /// </summary>
        public void CancelWinners(int prizeID)
        {
            CancelWinners(" and Winners.PrizeID=" + prizeID.ToString());
        }

        /// <summary>
        /// 取消中奖
        /// </summary>
        public void CancelWinners(int prizeID, int winBatchOrder)
        {
            CancelWinners(" and Winners.PrizeID=" + prizeID.ToString() + " and BatchOrder = " + winBatchOrder.ToString());
        }

        /// <summary>
        /// 取消中奖
        /// </summary>
        public void CancelWinners(string where)
        {
            // where is added to "where 1=1" as it is, so an empty string deletes every Winners
            // row. The cache is cleared before the delete, and errors go to a MessageBox.
            Gloable.ClearCache(true, true);
            try
            {
                DB.ExecuteSql("delete from Winners where 1=1" + where);
                DoLog.Insert("取消了中奖人员");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 批量取消中奖
        /// </summary>
        public void CancelWinners(List<int> ids)
        {
            Gloable.ClearCache(true, true);
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                // Deletes the IDs one by one inside one transaction. Either all are removed or,
                // after a rollback, none are. The log entry is written only after the commit.
                SQLiteCommand command = new SQLiteCommand("delete from Winners where ID=@ID", conn);
                SQLiteParameter paraID = new SQLiteParameter("@ID", DbType.Int32);
                command.Parameters.Add(paraID);
                conn.Open();
                SQLiteTransaction transaction = conn.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    foreach (int id in ids)
                    {
                        paraID.Value = id;
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    conn.Close();
                    DoLog.Insert(string.Format("取消了中奖人员，批量：{0}", ids.Count));
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    MessageBox.Show(ex.Message);
                }
            }
        }
        #endregion

        #region 领取奖品相关

        /// <summary>
        /// 领取奖品
        /// </summary>
        public bool ReceivePrize(System.Collections.Generic.List<int> idList, bool isReceive)
        {
            // Each ID is its own update with no transaction. Unlike AbstainPrize, the cache is not
            // cleared, and the method always returns true when no exception escapes.
            foreach (int id in idList)
            {
                DB.ExecuteSql("update Winners set IsReceive=" + (isReceive ? "1" : "0") + " where ID=" + id.ToString());
            }
            return true;
        }

        /// <summary>
        /// 弃权领取奖品
        /// </summary>
        public bool AbstainPrize(System.Collections.Generic.List<int> idList, bool isAbstain)
        {
            Gloable.ClearCache(true, true);
            DoLog.Insert(string.Format("操作领奖，批量：共{0}，弃权：{1}", idList.Count, isAbstain));
            foreach (int id in idList)
            {
                // Marks or clears abstention, and in both cases resets IsReceive to 0. The log
                // entry is written before the updates run.
                DB.ExecuteSql("update Winners set IsReceive=0,IsAbstain=" + (isAbstain ? "1" : "0") + " where ID=" + id.ToString());
            }
            return true;
        }
        #endregion

        #region 人员资料维护相关

        // 获取中奖人数
        public int GetWinnerTotal()
        {
            return DB.ExecuteScalarInt("select count(*) from Winners");
        }

        // 获取中奖人数(排除弃权的)
        public int GetWinnerTotalExceptIsAbstain()
        {
            // Counts only rows with IsAbstain=0, so abstained winners are left out.
            return DB.ExecuteScalarInt("select count(*) from Winners where IsAbstain=0");
        }

        // 修改备注或群组
        public string ModifyRemarkAndGroup(List<int> ids, string remark, string groupName)
        {
            // Every listed ID gets the same Remark and GroupName. Both values are cleaned once
            // through StringPro before the loop.
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand("update Persons set Remark=@Remark,GroupName=@GroupName where ID=@ID", conn);
                SQLiteParameter paraID = new SQLiteParameter("@ID", DbType.Int32);
                command.Parameters.Add(paraID);
                SQLiteParameter paraRemark = new SQLiteParameter("@Remark", DbType.String);
                paraRemark.Value = StringPro.ToSaveTrimCommaValue(remark);
                command.Parameters.Add(paraRemark);
                SQLiteParameter paraGroupName = new SQLiteParameter("@GroupName", DbType.String);
                paraGroupName.Value = StringPro.ToSaveTrimQuoteAndComma(groupName);
                command.Parameters.Add(paraGroupName);
                conn.Open();
                SQLiteTransaction transaction = conn.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    foreach (int id in ids)
                    {
                        paraID.Value = id;
                        command.ExecuteNonQuery();
                    }
                    // The cache is cleared only after a successful commit. The return value is an
                    // empty string on success, or the exception message after a rollback.
                    transaction.Commit();
                    conn.Close();
                    Gloable.ClearCache(true, true);
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
            }
        }

        // 修改人员资料
        public int Modify(PersonInfo personInfo)
        {
            // The check skips this person's own ID, so keeping its current number passes. On a
            // clash it returns 0 and puts the reason in errorInfo.
            if (IsExists(personInfo.ID, personInfo.PersonNo))
            {
                errorInfo = "序号\"" + personInfo.PersonNo + "\"已存在";
                return 0;
            }
            // The ID is formatted into the SQL and the other fields are bound as parameters. The
            // return value is the number of rows changed, which is 0 when no person has that ID.
            SQLiteCommand command = new SQLiteCommand(string.Format("update Persons set PersonNo=@PersonNo,Remark=@Remark,GroupName=@GroupName,Photo=@Photo where ID={0}", personInfo.ID), new SQLiteConnection(DB.ConnectionString));
            SQLiteParameter para = new SQLiteParameter("@PersonNo", DbType.String);
            para.Value = personInfo.PersonNo;
            command.Parameters.Add(para);
            para = new SQLiteParameter("@Remark", DbType.String);
            para.Value = StringPro.ToSaveTrimCommaValue(personInfo.Remark);
            command.Parameters.Add(para);
            para = new SQLiteParameter("@GroupName", DbType.String);
            para.Value = StringPro.ToSaveTrimQuoteAndComma(personInfo.GroupName);
            command.Parameters.Add(para);
            para = new SQLiteParameter("@Photo", DbType.String);
            para.Value = StringPro.ToSaveTrimCommaValue(personInfo.Photo);
            command.Parameters.Add(para);
            command.Connection.Open();
            int result = command.ExecuteNonQuery();
            command.Connection.Close();
            Gloable.ClearCache(true, true);
            return result;
        }

        // 修改照片
        public string AddNewModifyPhoto(List<PersonInfo> personList)
        {
            // For each person it inserts when the number is new, or updates only the Photo when
            // the number already exists. All of this runs in one transaction. Errors are logged,
            // rolled back and returned as text.
            Gloable.ClearCache(true, true);
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand(conn);

                SQLiteParameter paraPhoto = new SQLiteParameter("@Photo", DbType.String);
                command.Parameters.Add(paraPhoto);

                SQLiteParameter paraPersonNo = new SQLiteParameter("@PersonNo", DbType.String);
                command.Parameters.Add(paraPersonNo);

                conn.Open();
                SQLiteTransaction transaction = conn.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    foreach (PersonInfo personInfo in personList)
                    {
                        // IsExists opens its own connection, apart from the transaction below.
                        if (IsExists(personInfo.PersonNo) == false)
                        {
                            command.CommandText = "insert into Persons(Photo,PersonNo)values(@Photo,@PersonNo)";
                        }
                        else
                        {
                            command.CommandText = "update Persons set Photo=@Photo where PersonNo=@PersonNo";
                        }
                        paraPhoto.Value = StringPro.ToSaveTrimCommaValue(personInfo.Photo);
                        paraPersonNo.Value = personInfo.PersonNo;
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    conn.Close();
                    Gloable.ClearCache(true, true);
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    LogFile.WriteLog(ex);
                    return ex.Message;
                }
            }
        }

        // 批量添加人员资料
        public string AddNew(List<string> personList)
        {
            List<PersonInfo> tranList = new List<PersonInfo>();
            foreach (string personNo in personList)
            {
                // Each number becomes a PersonInfo with ID 0 and a null third argument. Validation
                // and insertion then run through AddNew(List<PersonInfo>).
                tranList.Add(new PersonInfo(0, personNo, null));
            }
            return AddNew(tranList);
        }

        // 添加修改号码
        public string AddPhoto(List<PersonInfo> personList)
        {
            // Insert only, with no existence check, so the Persons constraints decide what happens
            // with a number that already exists. The whole list commits or rolls back together.
            Gloable.ClearCache(true, true);
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand(conn);
                command.CommandText = "insert into Persons(Photo,PersonNo)values(@Photo,@PersonNo)";

                SQLiteParameter paraItem = new SQLiteParameter("@Photo", DbType.String);
                command.Parameters.Add(paraItem);

                SQLiteParameter paraPersonNo = new SQLiteParameter("@PersonNo", DbType.String);
                command.Parameters.Add(paraPersonNo);

                conn.Open();
                SQLiteTransaction transaction = conn.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    foreach (PersonInfo personInfo in personList)
                    {
                        paraItem.Value = StringPro.ToSaveTrimCommaValue(personInfo.Photo);
                        paraPersonNo.Value = personInfo.PersonNo;
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    conn.Close();
                    Gloable.ClearCache(true, true);
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    LogFile.WriteLog(ex);
                    return ex.Message;
                }
            }
        }

        // 添加修改号码
        public string AddPhoto(string personNo, string photo)
        {
            // Update only: if no person has this number, nothing changes. Returns an empty string
            // in every case where no exception escapes.
            Gloable.ClearCache(true, true);
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand("update Persons set Photo=@Photo where PersonNo=@PersonNo", conn);
                command.CommandType = CommandType.Text;
                command.Parameters.AddWithValue("@PersonNo", personNo);
                command.Parameters.AddWithValue("@Photo", photo);
                conn.Open();
                command.ExecuteNonQuery();
                conn.Close();
                return string.Empty;
            }
        }

        // 添加修改号码
        public string AddPhotoForDraraTix(string personNo, string photo)
        {
            Gloable.ClearCache(true, true);
            // This first check skips the lock when the photo is already stored. The same check is
            // repeated inside the lock, so two callers with the same photo at the same time write
            // it only once in this process.
            if (IsExistByPhoto(photo) == true)
            {
                return string.Empty;
            }
            bool lockTaken = false;
            try
            {
                // Monitor.Enter with lockTaken and the finally block release the lock only if it
                // was really taken, including when the update throws.
                System.Threading.Monitor.Enter(lockhelper, ref lockTaken);
                if (IsExistByPhoto(photo) == true)
                {
                    return string.Empty;
                }
                string sql = "update Persons set Photo=@Photo where PersonNo=@PersonNo";
                using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
                {
                    SQLiteCommand command = new SQLiteCommand(sql, conn);
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@PersonNo", personNo);
                    command.Parameters.AddWithValue("@Photo", photo);
                    conn.Open();
                    command.ExecuteNonQuery();
                    conn.Close();
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(lockhelper);
                }
            }
            return string.Empty;
        }
        // 批量添加人员资料
        public string AddNew(List<PersonInfo> personList)
        {
            // Runs ValidPerson and then IsExist. Either one can stop the insert, and their message
            // is returned through errorInfo.
            errorInfo = string.Empty;
            if (ValidPerson(personList) == false || IsExist(personList))
            {
                return errorInfo;
            }
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand("insert into Persons(PersonNo,Remark,GroupName,Photo) values(@PersonNo,@Remark,@GroupName,@Photo)", conn);
                SQLiteParameter paraPersonNo = new SQLiteParameter("@PersonNo", DbType.String);
                command.Parameters.Add(paraPersonNo);
                SQLiteParameter paraRemark = new SQLiteParameter("@Remark", DbType.String);
                command.Parameters.Add(paraRemark);
                SQLiteParameter paraGroupName = new SQLiteParameter("@GroupName", DbType.String);
                command.Parameters.Add(paraGroupName);
                SQLiteParameter paraPhoto = new SQLiteParameter("@Photo", DbType.String);
                command.Parameters.Add(paraPhoto);
                conn.Open();
                SQLiteTransaction transaction = conn.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    // Inserts every entry of the list in one transaction. Remark, GroupName and
                    // Photo are cleaned through StringPro before binding.
                    foreach (PersonInfo personInfo in personList)
                    {
                        paraPersonNo.Value = personInfo.PersonNo;
                        paraRemark.Value = StringPro.ToSaveTrimCommaValue(personInfo.Remark);
                        paraGroupName.Value = StringPro.ToSaveTrimQuoteAndComma(personInfo.GroupName);
                        paraPhoto.Value = StringPro.ToSaveTrimCommaValue(personInfo.Photo);
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    conn.Close();
                    Gloable.ClearCache(true, true);
                    return string.Empty;
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return ex.Message;
                }
            }
        }

        // 批量添加人员资料并生成序列号

        #region  提取人员资料使用

        public virtual string AddBuilderNumber(List<PersonInfo> personList, bool isCheckIsExist, ref int currentIndex)
        {
            // Base version does nothing: it returns an empty string and leaves currentIndex
            // unchanged. Being virtual, a derived class can supply the behaviour.
            return string.Empty;
        }
        #endregion
        #endregion
        #region 人员资料维护相关
        /// <summary>
        /// 删除人员
        /// </summary>
        public void Delete()
        {
            try
            {
                // FixWinners and Blackers are cleaned first. Then BlackName rows of the persons
                // still present are marked IsDelete=1, the cache is cleared, and only after that
                // are all Persons rows deleted. Errors go to a MessageBox.
                FixWinners fw = new FixWinners();
                fw.Delete();
                Blackers blacker = new Blackers();
                blacker.Delete();
                DB.ExecuteSql("update BlackName set IsDelete=1 where PersonID in(select ID from Persons)");
                Gloable.ClearCache(true, true);
                DB.ExecuteSql("Delete  from Persons ");
                DoLog.Insert("删除了全部人员资料");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 删除人员
        /// </summary>
        public void Delete(List<int> idList)
        {
            Gloable.ClearCache(true, true);
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand("delete from Persons where ID=@ID");
                command.Connection = conn;

                SQLiteParameter paraID = new SQLiteParameter("@ID", DbType.Int32);
                command.Parameters.Add(paraID);

                conn.Open();
                SQLiteTransaction transaction = conn.BeginTransaction();
                command.Transaction = transaction;
                try
                {
                    // Persons rows are deleted in one transaction. The FixWinners and Blackers
                    // cleanup for the same IDs runs only after the commit and outside it. Winners
                    // rows are not touched here.
                    foreach (int id in idList)
                    {
                        paraID.Value = id;
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                    conn.Close();
                    FixWinners fw = new FixWinners();
                    fw.DeleteByPersonIDList(idList);
                    Blackers blacker = new Blackers();
                    blacker.DeleteByPersonIDList(idList);
                    DoLog.Insert(string.Format("删除了人员资料，总共:{0}", idList.Count));
                }
                catch (Exception ex)
                {
                    transaction.Rollback();
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 判断人员是否已中奖
        /// </summary>
        public bool IsExistWinner(List<int> idList)
        {
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand("select * from Winners where PersonID=@ID limit 0,1");
                command.Connection = conn;

                SQLiteParameter paraID = new SQLiteParameter("@ID", DbType.Int32);
                command.Parameters.Add(paraID);

                conn.Open();
                try
                {
                    // Returns true at the first ID that has any Winners row, and false for an
                    // empty list. ExecuteScalar gives null when the query returns no row. On error
                    // it shows a MessageBox and returns false.
                    foreach (int id in idList)
                    {
                        paraID.Value = id;
                        if (command.ExecuteScalar() != null)
                        {
                            conn.Close();
                            return true;
                        }
                    }
                    conn.Close();
                    return false;
                }
                catch (Exception ex)
                {
                    conn.Close();
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 判断人员是否已中奖
        /// </summary>
        public bool IsExistWinnerByPrizeIDs(List<int> prizeIDList)
        {
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand("select * from Winners where PrizeID=@PrizeID limit 0,1");
                command.Connection = conn;

                SQLiteParameter paraID = new SQLiteParameter("@PrizeID", DbType.Int32);
                command.Parameters.Add(paraID);

                conn.Open();
                try
                {
                    // Same early-exit check as IsExistWinner, but by PrizeID: true as soon as any
                    // listed prize has a winner.
                    foreach (int id in prizeIDList)
                    {
                        paraID.Value = id;
                        if (command.ExecuteScalar() != null)
                        {
                            conn.Close();
                            return true;
                        }
                    }
                    conn.Close();
                    return false;
                }
                catch (Exception ex)
                {
                    conn.Close();
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 获取单个对象
        /// </summary>
        public PersonInfo GetInfo(int id)
        {
            // Returns the first matching row as a PersonInfo, or null when the ID is not found.
            DataTable dt = DB.GetTable("select * from Persons where ID=" + id.ToString());
            if (dt.Rows.Count > 0)
            {
                return NewPersonInfo(dt.Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// 获取单个对象
        /// </summary>
        public PersonInfo GetInfo(string personNo)
        {
            // Passes PersonNo as a column name together with its value to DB.GetTable, and uses
            // only the first row returned.
            DataTable dt = DB.GetTable("select * from Persons", "PersonNo", personNo);
            if (dt.Rows.Count > 0)
            {
                return NewPersonInfo(dt.Rows[0]);
            }
            return null;
        }

        // 从DataRow获取PersonInfo对象
        private PersonInfo NewPersonInfo(DataRow dr)
        {
            // ID is parsed with int.Parse, so the row must hold a numeric ID. Null columns become
            // empty strings through ToString.
            return new PersonInfo(int.Parse(dr["ID"].ToString()), dr["PersonNo"].ToString(), dr["Remark"].ToString(), dr["GroupName"].ToString(), dr["Photo"].ToString());
        }

        /// <summary>
        /// 验证人员资料是否合法
        /// </summary>
        public bool ValidPerson(List<PersonInfo> personList)
        {
            errorInfo = string.Empty;

            // 验证号码是否重复
            List<PersonInfo> list = new List<PersonInfo>();
            foreach (PersonInfo pInfo in personList)
            {
                // Empty numbers are skipped here and are not counted toward the one-person minimum
                // below.
                if (pInfo.PersonNo.Equals(string.Empty) == false)
                {
                    string strTmp = pInfo.PersonNo;
                    // Linear search for an earlier entry with the same number. For example, {"A",
                    // "", "A"} fails on the second "A".
                    if (list.Find(delegate(PersonInfo info)
                    {
                        return info.PersonNo == strTmp;
                    }) != null)
                    {
                        errorInfo = string.Format("序号为\"{0}\"的人员已存在，请仔细检查重复", strTmp);
                        return false;
                    }
                    list.Add(pInfo);
                }
            }
            // 最少应该有一个人
            if (list.Count.Equals(0))
            {
                // A list that is empty, or holds only empty numbers, fails with this message.
                errorInfo = "请至少添加一个序号";
                return false;
            }
            foreach (PersonInfo pInfo in list)
            {
                // Numbers longer than 100 characters are rejected; exactly 100 passes.
                if (pInfo.PersonNo.Length > 100)
                {
                    errorInfo = "序号长度不能大于100位，请检查输入:" + pInfo.PersonNo;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 验证人员资料是否存在
        /// </summary>
        public bool IsExist(System.Collections.Generic.List<PersonInfo> personList)
        {
            // Returns true when at least one number in the list already exists in Persons.
            // errorInfo then lists them, with a prefix and cut to 200 characters.
            errorInfo = string.Empty;
            // 如果没有人则返回错误
            if (DB.ExecuteScalar("select * from Persons limit 0,1").Equals(string.Empty))
            {
                return false;
            }
            else
            {
                StringBuilder existPerson = new StringBuilder();
                using (SQLiteConnection conn = DB.Connection)
                {
                    SQLiteCommand command = new SQLiteCommand("select * from Persons where PersonNo = @PersonNo", conn);
                    SQLiteParameter para = new SQLiteParameter("@PersonNo", DbType.String);
                    command.Parameters.Add(para);
                    conn.Open();
                    // All lookups run on one connection inside one transaction, which is committed
                    // after the reads.
                    SQLiteTransaction transaction = conn.BeginTransaction();
                    command.Transaction = transaction;
                    foreach (PersonInfo pInfo in personList)
                    {
                        para.Value = pInfo.PersonNo;
                        if (command.ExecuteScalar() != null)
                        {
                            // One line per number already present, so a long list can exceed 200
                            // characters before the cut below.
                            existPerson.AppendLine(string.Format("不能添加重复的号码(号码：{0}已存在)。", pInfo.PersonNo));
                        }
                    }
                    transaction.Commit();
                    conn.Close();
                }
                errorInfo = existPerson.ToString();
                if (errorInfo.Length > 0)
                {
                    existPerson.Insert(0, "号码已存在:");
                    errorInfo = existPerson.ToString();
                    errorInfo = errorInfo.TrimEnd(',');
                    if (errorInfo.Length > 200)
                    {
                        errorInfo = errorInfo.Substring(0, 200);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 判断人员是否存在
        /// </summary>
        public bool IsExists()
        {
            // Counts NoWinners, not Persons.
            if (DB.ExecuteScalarInt("select count(*) from NoWinners") != 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断人员是否存在
        /// </summary>
        public bool IsExists(int id, string personNo)
        {
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                string sql = "select * from Persons where PersonNo = @PersonNo";
                // An id of 0 or less checks all rows. A positive id leaves that row out, so a
                // person does not clash with its own number.
                if (id > 0)
                {
                    sql = string.Format("{0} and ID <>{1}", sql, id.ToString());
                }
                SQLiteCommand command = new SQLiteCommand(sql, conn);

                SQLiteParameter paraPersonNoNo = new SQLiteParameter("@PersonNo", DbType.String);
                paraPersonNoNo.Value = personNo;
                command.Parameters.Add(paraPersonNoNo);

                conn.Open();
                object ret = command.ExecuteScalar();
                conn.Close();

                return ret != null;
            }
        }

        /// <summary>
        /// 判断人员是否存在
        /// </summary>
        public bool IsExists( string personNo)
        {
            // True when any Persons row has exactly this PersonNo.
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand command = new SQLiteCommand("select * from Persons where PersonNo = @PersonNo", conn);

                SQLiteParameter paraPersonNoNo = new SQLiteParameter("@PersonNo", DbType.String);
                paraPersonNoNo.Value = personNo;
                command.Parameters.Add(paraPersonNoNo);

                conn.Open();
                object ret = command.ExecuteScalar();
                conn.Close();

                return ret != null;
            }
        }


        // 判断是否存在相同的照片
        public bool IsExistByPhoto(string photo)
        {
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                // Exact string match on Photo. AddPhotoForDraraTix uses this to skip photos that
                // are already stored.
                SQLiteCommand command = new SQLiteCommand("select * from Persons where Photo=@Photo limit 0,1", conn);

                SQLiteParameter paraWhere = new SQLiteParameter("@Photo", DbType.String);
                paraWhere.Value = photo;
                command.Parameters.Add(paraWhere);

                conn.Open();
                object ret = command.ExecuteScalar();
                conn.Close();
                return ret != null;
            }
        }
        #endregion
        #endregion
    }
}

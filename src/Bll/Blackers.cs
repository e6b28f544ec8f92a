/*
 * Keeps the blacklist, which also records winners, in SQLite and reads it back through the DB
 * helpers. Each write method opens its own connection and binds one reusable parameter. It runs
 * the same command once per id inside a single transaction, then commits and calls
 * Gloable.ClearCache(true, true) so cached lists are refilled. Any exception rolls the transaction
 * back and is shown in a message box rather than thrown. ExistBlack refreshes the static
 * HaveBlacker flag, and GetNotFixPersons assembles a people query from fixed fragments, caller
 * text and a group clause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 黑名单类。
    /// 中奖名单也作为黑名单处理。
    /// </summary>
    public class Blackers
    {
        /// <summary>
        /// Static and shared by all instances; in this class only ExistBlack assigns it, so it
        /// stays false until that method is first called.
        /// </summary>
        public static bool HaveBlacker = false;  // 是否存在黑名单

        public Blackers()
        {

        }

        /// <summary>
        /// 批量添加，注意每次添加后，需要调用中奖界面，重设禁用列表
        /// </summary>
        /// <param name="prizeID"></param>
        /// <param name="personList"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddNew(int prizeID, List<int> personList)
        {
            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                // The prize id is formatted into the statement text, while each person id goes
                // through the @pid parameter, so one command serves the whole list.
                string sql = string.Format(AppMsg.SQL_INSERT_BLACK, prizeID);
                SQLiteCommand cmd = new SQLiteCommand(sql);
                cmd.Connection = conn;
                SQLiteParameter p = new SQLiteParameter("@pid", DbType.Int32);

                cmd.Parameters.Add(p);
                conn.Open();

                // All inserts share one transaction: if any insert throws, the rollback in the
                // catch undoes the earlier ones and none of the list is committed.
                SQLiteTransaction trans = conn.BeginTransaction();
                cmd.Transaction = trans;
                try
                {
                    // An empty list runs no inserts but still commits, clears the cache and
                    // returns true.
                    foreach (int id in personList)
                    {
                        p.Value = id;
                        cmd.ExecuteNonQuery();
                    }
                    trans.Commit();
                    conn.Close();

                    Gloable.ClearCache(true, true); // 重新填充黑名单列表
                    return true;
                }
                catch (Exception ex)
                {
                    // The error reaches the caller only through the false return value.
                    trans.Rollback();
                    MessageBox.Show(ex.Message);
                    return false;
                }
            }



        }



        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Delete()
        {
            // Runs without parameters or a transaction, and unlike the other deletes it writes its
            // log entry after the statement has run.
            string sql = AppMsg.SQL_DELETE_BLACK1;
            DB.ExecuteSql(sql);
            DoLog.Insert(AppMsg.MSG_BLACK_EMPTY);

            Gloable.ClearCache(true, true); // 重新填充禁用列表
        }


        /// <summary>
        /// 批量删除指定黑名单
        /// </summary>
        /// <param name="idList"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Delete(List<int> idList)
        {
            // Only the count of ids is logged, and the entry is written before the connection
            // opens, so it is recorded even when the deletes later roll back.
            DoLog.Insert(string.Format(AppMsg.MSG_BLACK_DELETE, idList.Count));

            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand cmd = new SQLiteCommand(AppMsg.SQL_DELETE_ID_BLACK);
                cmd.Connection = conn;
                SQLiteParameter p = new SQLiteParameter("@bid", DbType.Int32);
                cmd.Parameters.Add(p);

                conn.Open();

                SQLiteTransaction trans = conn.BeginTransaction();
                cmd.Transaction = trans;
                try
                {
                    // Each id is bound to @bid in turn; one failure rolls back the whole batch,
                    // and the method still returns normally after showing the message.
                    foreach (int id in idList)
                    {
                        p.Value = id;
                        cmd.ExecuteNonQuery();

                    }
                    trans.Commit();
                    conn.Close();

                    Gloable.ClearCache(true, true); // 重新填充禁用列表
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    MessageBox.Show(ex.Message);
                }
            }
        }


        /// <summary>
        /// 根据PrizeID列表来批量删除指定黑名单
        /// </summary>
        /// <param name="prizeIDList"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteByPrizeIDList(List<int> prizeIDList)
        {
            // With an empty blacklist the method returns before logging or opening a connection.
            DataTable blackTable = DB.GetTable(AppMsg.SQL_SELECT_BLACK);  // 查询所有，方便查询是否包含PrizeID
            if (blackTable.Rows.Count == 0) return;
            DoLog.Insert(string.Format(AppMsg.MSG_BLACK_DELETE2, prizeIDList.Count));

            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand cmd = new SQLiteCommand(AppMsg.SQL_DELETE_BLACK3);
                cmd.Connection = conn;
                SQLiteParameter p = new SQLiteParameter("@prizeid", DbType.Int32);
                cmd.Parameters.Add(p);

                conn.Open();

                SQLiteTransaction trans = conn.BeginTransaction();
                cmd.Transaction = trans;
                try
                {
                    int v;
                    // The loop walks stored rows rather than the requested ids, so the command
                    // runs only for prize ids that actually appear. For example, with rows for
                    // prizes 1, 1 and 3 and a request of [1, 2], it runs twice with 1 and never
                    // with 2 or 3.
                    foreach (DataRow row in blackTable.Rows)
                    {
                        // int.Parse throws on an empty or non-numeric value, which lands in the
                        // catch and rolls back the batch.
                        v = int.Parse(row["prizeid"].ToString());
                        if (prizeIDList.Contains(v))
                        {
                            p.Value = v;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    conn.Close();

                    Gloable.ClearCache(true, true); // 重新填充禁用列表
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 根据personID列表来批量删除指定黑名单
        /// </summary>
        /// <param name="personIDList"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DeleteByPersonIDList(List<int> personIDList)
        {
            // Same pattern as DeleteByPrizeIDList, keyed on personid and bound to @pid, except
            // that no log entry is written.
            DataTable blackTable = DB.GetTable(AppMsg.SQL_SELECT_BLACKER);  // 查询所有，方便查询是否包含PersonID
            if (blackTable.Rows.Count == 0) return;

            using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
            {
                SQLiteCommand cmd = new SQLiteCommand(AppMsg.SQL_DELETE_BLACK4);
                cmd.Connection = conn;
                SQLiteParameter p = new SQLiteParameter("@pid", DbType.Int32);
                cmd.Parameters.Add(p);

                conn.Open();

                SQLiteTransaction trans = conn.BeginTransaction();
                cmd.Transaction = trans;
                try
                {
                    int v;
                    foreach (DataRow row in blackTable.Rows)
                    {
                        // Each matching row triggers one execution, so a person with several rows
                        // gets that many executions of the delete.
                        v = int.Parse(row["personid"].ToString());
                        if (personIDList.Contains(v))
                        {
                            p.Value = v;
                            cmd.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                    conn.Close();

                    Gloable.ClearCache(true, true); // 重新填充禁用列表
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// 是否存在黑名单
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ExistBlack()
        {
            // Overwrites the shared flag on every call, so code reading HaveBlacker directly sees
            // the most recent check.
            HaveBlacker = DB.ExecuteScalarExist(AppMsg.SQL_EXIST_BLACK);
            return HaveBlacker;
        }

        /// <summary>
        /// 查询全部黑名单
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DataTable GetItems()
        {
            return DB.GetTable(AppMsg.SQL_SELECT_BLACKER2);
        }

        /// <summary>
        /// 获得特定中奖条件的人员资料。
        /// </summary>
        /// <param name="where">条件</param>
        /// <param name="groupNames">组别条件</param>
        /// <param name="exceptPrizeId">通过此参数排除指定奖品中奖者</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataTable GetNotFixPersons(string where, string groupNames, int exceptPrizeId)
        {
            string sql = string.Empty;

            // Zero and negative ids both mean that no prize is excluded.
            if (exceptPrizeId > 0)  // 指定过滤奖品中奖者
            {
                // The id is spliced as text between two fragments; for exceptPrizeId 5 the query
                // is the first fragment, then "5", then the second fragment.
                sql = AppMsg.SQL_SELECT_NOTFIX_PERSON_EXCEPT1 + exceptPrizeId.ToString() + AppMsg.SQL_SELECT_NOTFIX_PERSON_EXCEPT2;
            }
            else
            {
                sql = AppMsg.SQL_SELECT_NOTFIX_PERSON;
            }

            // The caller's where text is appended verbatim, with no separator added. It is
            // followed by the group clause that Persons.GetGroupWhere builds from groupNames with
            // an empty second argument.
            sql += where + Persons.GetGroupWhere(groupNames, string.Empty);

            return DB.GetTable(sql);
        }



    }
}

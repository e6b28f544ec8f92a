/*
 * Stores and queries prize-winner records in the GuestWinner SQLite table. AddNew inserts one row
 * inside a transaction and returns the affected-row count. GetWinCount and GetWinners build SQL
 * text that the DB helpers run, and Deletes logs and then clears the table. AssignAttribute maps a
 * result row, including guest columns, into a GuestWinnerInfo.
 */
using System;
using System.Data;

using LuckyDraw.Model;
using System.Data.SQLite;

namespace LuckyDraw.Bll
{
	/// <summary>
	/// 中奖者类
	/// </summary>
	public class GuestWinner
	{
		/// <summary>
		/// Set only by AddNew when it fails, and never cleared, so a later success leaves the old
		/// message in place.
		/// </summary>
		public string ErrorInfo;
			
		/// <summary>
		/// 增加一条记录
		/// </summary>
		public int AddNew(GuestWinnerInfo info)
		{
			using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
			{
				// The text stays empty until the transaction is attached, and both statements
				// below reuse these parameters.
				SQLiteCommand cmd = new SQLiteCommand("", conn);
				cmd.Parameters.AddWithValue("GuestID", info.GuestID);
				cmd.Parameters.AddWithValue("PrizeID", info.PrizeID);
				cmd.Parameters.AddWithValue("PrizeItem", info.PrizeItem);
				cmd.Parameters.AddWithValue("PrizeName", info.PrizeName);
				cmd.Parameters.AddWithValue("WinOrder", info.WinOrder);
				// The win time comes from the local clock, not from info.
				cmd.Parameters.AddWithValue("WinTime", DateTime.Now);
				conn.Open();
				using (SQLiteTransaction trans = conn.BeginTransaction())
				{
				   try
				   {
					   cmd.Transaction = trans;//把这个事务加入到命令行对象中
					   cmd.CommandText = "INSERT INTO [GuestWinner] (GuestID, PrizeID, PrizeItem, PrizeName, WinOrder, WinTime) VALUES (@GuestID, @PrizeID, @PrizeItem, @PrizeName, @WinOrder, @WinTime)";
					   cmd.ExecuteNonQuery();
					   // changes() counts the rows changed by the last statement on this
					   // connection, so a successful insert yields 1.
					   cmd.CommandText = "SELECT changes()";
					   object count = cmd.ExecuteScalar();
					   trans.Commit();//提交事务
					   conn.Close();
					   return int.Parse(count.ToString());
				   }
				   catch (Exception ex)
				   {
					  // Callers detect failure by the 0 return, and ErrorInfo then holds the
					  // reason.
					  trans.Rollback();//回滚事务
					  ErrorInfo = ex.Message;
					  return 0;
				   }
				}
			}
		}
		
		/// <summary>
		/// 获取中奖数量
		/// </summary>
		public int GetWinCount(int guestID)
		{
			string strSQL = string.Format(@"
				SELECT COUNT(*) FROM [GuestWinner] WHERE GuestID = {0}", guestID);
			return DB.ExecuteScalarInt(strSQL);
		}
		
		/// <summary>
		/// 获取中奖记录列表
		/// </summary>
		public DataTable GetWinners(string prizeItem, string prizeName, string keyword)
		{
			string strSQL = @"SELECT * FROM [GuestWinner]{0}";
			
			string strWhere1 = string.Empty; //中奖记录条件
			string strWhere2 = string.Empty;//客户资料条件
			// "不限" disables the exact match; with a keyword, the column is instead searched by
			// LIKE, e.g. keyword a adds " OR PrizeItem LIKE '%a%'".
			if (prizeItem != string.Empty && !prizeItem.Equals("不限"))			
				strWhere1 = string.Format(" AND PrizeItem = '{0}'", prizeItem.Replace("'", "''"));
			else if (prizeItem.Equals("不限") && !keyword.Equals(string.Empty))
				strWhere2 += string.Format(" OR PrizeItem LIKE '%{0}%'", keyword.Replace("'", "''"));
			if (prizeName != string.Empty && !prizeName.Equals("不限"))			
				strWhere1 += string.Format(" AND PrizeName = '{0}'", prizeName.Replace("'", "''"));
			else if (prizeName.Equals("不限") && !keyword.Equals(string.Empty))
				strWhere2 += string.Format(" OR PrizeName LIKE '%{0}%'", keyword.Replace("'", "''"));
			
			if (!keyword.Equals(string.Empty))
			{
				if (MainConfigs.Config.GuestConfig.AddWay > 0)
				{
					//获取客户自定义资料的搜索条件
					strWhere2 += new GuestStruct().GetSqlWhere();
				}
				// Drops the leading connector, three characters for " OR" and four for " AND", so
				// " OR PrizeItem LIKE '%a%'" becomes "PrizeItem LIKE '%a%'".
				strWhere2 = (strWhere2 == string.Empty) ? "" : strWhere2.Substring(strWhere2.StartsWith(" AND") ? 4 : 3);
				if (strWhere2 != string.Empty) strWhere2 = " AND (" + strWhere2 + ")";
			}
			
			string strWhere = strWhere1 + strWhere2;
			// Every part begins with " AND", so Substring(4) removes the first, e.g. " AND
			// PrizeName = 'x'" becomes " WHERE  PrizeName = 'x'".
			if (strWhere != string.Empty) strWhere = " WHERE " + strWhere.Substring(4);
			
			return DB.GetTable(string.Format(strSQL, strWhere));
		}
		
		/// <summary>
		/// 删除当前抽奖批次的中奖记录，即调用删除整个表的记录
		/// </summary>
		public int Deletes()
		{
			// The log entry is written before the delete, whatever it returns.
			DoLog.Insert("清空了中奖的记录" );  
			return DB.ExecuteSql(@"DELETE FROM [GuestWinner]");
		}
		
		/// <summary>
		/// 从记录集中赋值到对象里
		/// </summary>
		public GuestWinnerInfo AssignAttribute(DataRow row)
		{
			GuestWinnerInfo info = new GuestWinnerInfo();
			info.PrizeID = DBNullPro.ToInt(row["PrizeID"]);
			info.PrizeItem = row["PrizeItem"].ToString();
			info.PrizeName = row["PrizeName"].ToString();
			info.WinOrder = DBNullPro.ToInt(row["WinOrder"]);
			info.WinTime = DBNullPro.ToDateTime(row["WinTime"]);
			// Unlike the DBNullPro fields, int.Parse throws if GuestID is null. The row must also
			// carry the guest columns read below.
			info.GuestID = int.Parse(row["GuestID"].ToString());
			info.GuestInfo.RealName = row["RealName"].ToString();
			info.GuestInfo.Mobile = row["Mobile"].ToString();
			info.GuestInfo.IDNumber = row["IDNumber"].ToString();
			info.GuestInfo.Custom = row["Custom"].ToString();
			info.GuestInfo.Amount = DBNullPro.ToDecimal(row["Amount"]);
			return info;
		}
	}
}

/*
 * Stores guest records in the SQLite table t_Guests and works out how many draws each guest may
 * take. AddNew inserts a row and returns its new ID, GuestUnique checks a column value against
 * existing rows, and Deletes logs and then empties the table. GetLastRecord reads the row with the
 * highest ID and then fills in its win count and allowed draw count. CalcAllowDrawCount reads the
 * guest config and passes the amount to CalcDrawCount, then caps the result at MaxDrawCount.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Text.RegularExpressions;

namespace LuckyDraw.Bll
{
	/// <summary>
	/// 宾客信息管理
	/// </summary>
	public class Guest
	{
		/// <summary>
		/// 新增宾客数据,如果成功则返回新增宾客ID，否则返回0
		/// </summary>
		/// <param name="info"></param>
		/// <returns></returns>
		public int AddNew(Model.GuestInfo info)
		{
			using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
			{
				// Both statements run as one batch on this connection, and ExecuteScalar returns
				// the first column of the SELECT's first row, which is the ID of the row just
				// inserted.
				SQLiteCommand comm = new SQLiteCommand(@"
INSERT INTO t_Guests(RealName,IDNumber,Mobile,Custom,Amount,AddTime)
VALUES(@RealName,@IDNumber,@Mobile,@Custom,@Amount,@AddTime);
SELECT ID FROM t_Guests WHERE ID = last_insert_rowid();
", conn);
				comm.Parameters.AddWithValue("@RealName", info.RealName);
				comm.Parameters.AddWithValue("@IDNumber", info.IDNumber);
				comm.Parameters.AddWithValue("@Mobile", info.Mobile);
				comm.Parameters.AddWithValue("@Custom", info.Custom);
				comm.Parameters.AddWithValue("@Amount", info.Amount);
				comm.Parameters.AddWithValue("@AddTime", DateTime.Now);
				conn.Open();
				object o = comm.ExecuteScalar();
				conn.Close();
				return int.Parse(o.ToString());
			}
		}
		/// <summary>
		/// 验证宾客表中某字段值是否是唯一的
		/// </summary>
		/// <param name="filedName"></param>
		/// <param name="fieldValue"></param>
		/// <returns></returns>
		public static bool GuestUnique(string filedName, string fieldValue)
		{
			// The field name is placed straight into the SQL text, so only names of letters,
			// digits and underscores that do not start with a digit are accepted.
			if (filedName == null || !Regex.IsMatch(filedName, @"^[A-Za-z_][A-Za-z0-9_]*$"))
				throw new ArgumentException("Invalid field name.", "filedName");
			// For "Mobile" this builds "Where (Mobile != '' AND Mobile=@Mobile )", so rows whose
			// column is empty never count as a match.
			string strSql = string.Format("Select ID From t_Guests Where ({0} != '' AND {0}=@{0} ) ", filedName);
			SQLiteParameter para = new SQLiteParameter("@" + filedName, fieldValue);
			return DB.IsExist(strSql, para);
		}

		/// <summary>
		/// 获取最后一条宾客记录
		/// </summary>
		/// <returns></returns>
		public Model.GuestInfo GetLastRecord()
		{
			Model.GuestInfo info;
			using (SQLiteConnection conn = new SQLiteConnection(DB.ConnectionString))
			{
				SQLiteCommand comm = new SQLiteCommand(
					"SELECT ID,RealName,IDNumber,Mobile,Custom,Amount,AddTime " +
					"FROM t_Guests WHERE ID = (SELECT MAX(ID) FROM t_Guests) LIMIT 1;", conn);
				conn.Open();
				using (SQLiteDataReader reader = comm.ExecuteReader())
				{
					if (reader.Read())
					{
						info = new Model.GuestInfo();
						info.ID = DBNullPro.ToInt(reader["ID"]);
						info.RealName = reader["RealName"].ToString();
						info.IDNumber = reader["IDNumber"].ToString();
						info.Mobile = reader["Mobile"].ToString();
						info.Custom = reader["Custom"].ToString();
						info.Amount = DBNullPro.ToInt(reader["Amount"]);
						info.AddTime = DBNullPro.ToDateTime(reader["AddTime"]);
					}
					else
						info = null;
					reader.Close();
					conn.Close();
				}
			}
			// Enrichment happens after the reader and connection are disposed, so GetWinCount is
			// not nested inside this connection.
			if (info != null)
			{
				info.DrawedCount = new GuestWinner().GetWinCount(info.ID);
				info.AllowDrawCount = CalcAllowDrawCount(info.Amount);
			}

			return info;
		}

		/// <summary>
		/// 根据配置参数中公式算法及最大限量计算可抽取次数
		/// </summary>
		/// <param name="amount"></param>
		/// <returns></returns>
		public static int CalcAllowDrawCount(decimal amount)
		{
			int count;	//输出变量
			Model.GuestConfig cfg = MainConfigs.Config.GuestConfig;
			// With no formula, or with the formula switched off, every guest gets exactly
			// MaxDrawCount.
			if (string.IsNullOrEmpty(cfg.DrawFormula) || !GuestStruct.FormulaIsOpen())
				count = cfg.MaxDrawCount;
			else
			{
				int defaultDrawCount;
				int maxDrawCount;
				//计算可抽取次数
				defaultDrawCount = CalcDrawCount(cfg.MaxDrawCount, (int)amount, cfg.DrawFormula);
				maxDrawCount = cfg.MaxDrawCount;
				//结果输出
				if (defaultDrawCount <= maxDrawCount)
					count = defaultDrawCount;
				else
					count = maxDrawCount;
			}
			return count;
		}

		/// <summary>
		/// 计算可抽取次数
		/// </summary>
		/// <param name="defaultDrawCount">默认抽取次数</param>
		/// <param name="amount">特定金额</param>
		/// <param name="drawFormula">抽取公式，形如:10000:2,20000:4,30000:6,40000:8或3333或10000:3,50000-100000:8</param>
		/// <returns></returns>
		public static int CalcDrawCount(int defaultDrawCount, int amount, string drawFormula)
		{
			int drawCount;	//可抽取次数
			if (string.IsNullOrEmpty(drawFormula))
				return defaultDrawCount;
			object[] amountFormula = AmountCalcFormula.GetAmountFormulaFormat();	//金额算法正则

			Regex regex1 = new Regex((string)amountFormula[0]);	//形如3333
			Regex regex2 = new Regex((string)amountFormula[1]);	//形如10000:2,20000:4,30000:6,40000:8
			Regex regex3 = new Regex((string)amountFormula[2]);	//形如10000:3,50000-100000:8
			// A single number is read as the amount per draw and uses integer division, so amount
			// 10000 with formula "3333" gives 3.
			if (regex1.IsMatch(drawFormula))
				drawCount = Convert.ToInt32(amount / int.Parse(drawFormula));
			else if (regex2.IsMatch(drawFormula))
			{
				string[] arrAmountToCount = drawFormula.Split(',');	//每波抽取人数
				drawCount = 0;
				for (int i = 0; i < arrAmountToCount.Length; i++)
				{
					string strAmoutToCount = arrAmountToCount[i];
					// The first part of each pair is the amount threshold and the second part is
					// the count. The loop stops at the first unmet threshold, so the pairs must be
					// listed in ascending threshold order.
					if (amount >= int.Parse(strAmoutToCount.Split(':')[0]))
						drawCount = int.Parse(strAmoutToCount.Split(':')[1]);
					else
						break;
				}
			}
			else if (regex3.IsMatch(drawFormula))
			{
				string[] arrAmountToCount = drawFormula.Split(',');	//每波抽取人数
				drawCount = 0;
				for (int i = 0; i < arrAmountToCount.Length; i++)
				{
					string strAmoutToCount = arrAmountToCount[i];
					// In a range such as "50000-100000:8" only the lower bound is compared. With
					// "10000:3,50000-100000:8", amount 60000 gives 3 and then 8, so the result is
					// 8. Amount 5000 breaks at once and gives 0.
					if (amount >= int.Parse(strAmoutToCount.Split(':')[0].Split('-')[0]))
						drawCount = int.Parse(strAmoutToCount.Split(':')[1]);
					else
						break;
				}
			}
			else
				drawCount = defaultDrawCount;

			// A formula that matches none of the three patterns falls back to defaultDrawCount.
			return drawCount;
		}

		/// <summary>
		/// 清空宾客数据库
		/// </summary>
		/// <returns></returns>
		public int Deletes()
		{
			// The log entry is written before the delete runs.
			DoLog.Insert("删除宾客数据");
			return DB.ExecuteSql("DELETE FROM t_Guests");
		}
	}
}

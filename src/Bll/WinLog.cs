/*
 * Records each draw result as one tbResult row, clears that table, and writes its rows to a text
 * file the user chooses. SaveWinLog joins the winners' numbers into one comma-separated field and
 * inserts it with the prize's values. DeleteTop and DeleteAll run the same DELETE, and DeleteTop
 * also reports success as a bool. Export reads the rows sorted and writes one block of labelled
 * lines per row. Errors caught in each method are logged, and Export also shows them in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Data;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll
{
    public class WinLog
    {


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SaveWinLog(PrizeInfo prizeInfo, List<PersonInfo> personList)
        {
            try
            {
                //======中奖号码。
                List<string> personNo = new List<string>();
                // Only PersonNo is kept from each person; the name and department columns are
                // written as NULL below.
                foreach (PersonInfo personInfo in personList)
                {
                    personNo.Add(personInfo.PersonNo);
                }

                using (var cn = new SQLiteConnection(DB.ConnectionString))
                using (var cmd = new SQLiteCommand(string.Format(
                    "INSERT INTO tbResult(PrizeID,PrizeOrder,PrizeCount,PerCount,BatchIndex,WinCount,PrizeItem,PrizeName,GroupName,PersonNo,PrizeFullName,PersonName,PersonDepart,IsMakeUp) Values({0},{1},{2},{3},{4},{5},@PrizeItem,@PrizeName,@GroupName,@PersonNo,@PrizeFullName,@PersonName,@PersonDepart,@IsMakeUp)",
                    prizeInfo.ID, prizeInfo.DrawOrder, prizeInfo.PrizeCount, prizeInfo.PerCount, prizeInfo.BatchIndex, personList.Count), cn))
                {

                    cmd.Parameters.AddWithValue("@PrizeItem", prizeInfo.PrizeItem);
                    cmd.Parameters.AddWithValue("@PrizeName", prizeInfo.PrizeName);
                    cmd.Parameters.AddWithValue("@GroupName", prizeInfo.GroupName);
                    // Winners numbered "A1" and "B2" are stored as "A1,B2" in one cell.
                    cmd.Parameters.AddWithValue("@PersonNo", string.Join(",", personNo.ToArray()));
                    cmd.Parameters.AddWithValue("@PrizeFullName", prizeInfo.GetPrizeFullName());
                    cmd.Parameters.AddWithValue("@PersonName", DBNull.Value);
                    cmd.Parameters.AddWithValue("@PersonDepart", DBNull.Value);
                    // Every row written here has IsMakeUp set to 0.
                    cmd.Parameters.AddWithValue("@IsMakeUp", 0);

                    cn.Open();
                    cmd.ExecuteNonQuery();
                    cn.Close();
                }
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }

        /// <summary>
        /// 删除最近一次获奖记录
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool DeleteTop()
        {
            try
            {                
                DB.ExecuteSql("DELETE FROM tbResult");
                return true;
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                return false;
            }
        }

        /// <summary>
        /// 删除所有中奖记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteAll()
        {
            try
            {               
                DB.ExecuteSql("DELETE FROM tbResult");
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
            }
        }
        /// <summary>
        /// 导出所有中奖记录并存为txt文件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Export()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.CheckPathExists = true;
            dlg.Filter = "每轮|*.txt";
            // Cancelling returns before any database read or file creation.
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            string saveFileName = dlg.FileName;
            try
            {
                // Rows with a larger PrizeCount come first, and rows with equal PrizeCount are
                // ordered by higher ID first.
                DataTable tb = DB.GetTable("SELECT * FROM tbResult ORDER BY PrizeCount desc, ID desc");
                StreamWriter sw = File.CreateText(saveFileName);
                foreach (DataRow dr in tb.Rows)
                {
                    sw.WriteLine("");//换行
                    sw.WriteLine("奖号:{0}", PrizeInfo.GetPrizeFullName(dr["PrizeFullName"].ToString(), dr["PrizeItem"].ToString()));
                    // UpdateTime is not among the columns SaveWinLog inserts. A value that
                    // DateTime.Parse cannot read throws, and the export stops at that row with the
                    // file partly written.
                    sw.WriteLine("时间:{0}", DateTime.Parse(dr["UpdateTime"].ToString()).ToString("yyyy-MM-dd HH:mm:ss"));
                    sw.WriteLine("卡号:{0}", dr["PrizeName"]);                    
                    sw.WriteLine("类别:{0}", dr["GroupName"]);
                    // Prints four numbers separated by spaces, for example "编号:3 10 5 2".
                    sw.WriteLine("编号:{0} {1} {2} {3}", dr["PrizeID"], dr["PrizeCount"], dr["PerCount"], dr["WinCount"]);
                    sw.WriteLine("");
                    sw.WriteLine(dr["PersonNo"]);
                    sw.WriteLine();
                }
                sw.Flush();
                sw.Close();//关闭当前流  一定加上这句话.否则创建文件失败
            }
            catch (Exception ex)
            {
                LogFile.WriteLog(ex);
                MessageBox.Show(ex.Message);
            }
        }

    }
}

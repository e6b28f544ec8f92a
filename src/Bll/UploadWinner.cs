/*
 * Posts the batch's winners as JSON to the address held in the export configuration's FilePath,
 * using HttpWebRequestPro.HttpPost. The person numbers are assembled into a quoted,
 * comma-separated list and then wrapped with the prize fields in a hand-built object. Any
 * exception is logged and shown to the user instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 上传本轮中奖号码到服务器。
    /// </summary>
    public class UploadWinner
    {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SaveWinFile(PrizeInfo prizeInfo, List<PersonInfo> winnerList)
         {
            try
            {
                StringBuilder sbWinnerNoList = new StringBuilder();

                foreach (PersonInfo winner in winnerList)
                {
                    // Each entry is written with a leading comma; the first one is stripped below.
                    sbWinnerNoList.Append(@",""");
                    sbWinnerNoList.Append(JsonPro.FilterString(winner.PersonNo));
                    sbWinnerNoList.Append(@"""");
                }
                string sbString = sbWinnerNoList.ToString();
                // Example: numbers A1 and B2 build ,"A1","B2", which becomes "A1","B2". An empty
                // winner list leaves an empty array. Every field in the object built next is sent
                // as a quoted string, counts included, e.g. "prize_count":"2".
                sbString = sbString.Length > 1 ? sbString.Substring(1) : sbString;

                //创建Json字符串              
                  string json = @"{""prize_id"":""" + 
                                prizeInfo.ID.ToString() + @""",""prize_name"":""" + 
                                JsonPro.FilterString(prizeInfo.PrizeItem) + @""",""prize_remark"":""" + 
                                JsonPro.FilterString(prizeInfo.PrizeName) + @""",""prize_count"":""" + 
                                winnerList.Count.ToString() + @""",""prize_index"":""" + 
                                prizeInfo.BatchIndex.ToString() + @""",""luckplan_time"":""" + 
                                DateTime.Now.ToString("yyyy-MM-dd HH:mm") + @""",""list_num_all"":[" + 
                                sbString + @"]}";
               //上传
               HttpWebRequestPro.HttpPost(MainConfigs.Config.ExportInfo.FilePath, json);
            }
            catch(Exception ex)
            {                LogFile.WriteLog("SaveWinFile上传失败");                LogFile.WriteLog(ex);
                // The exception text is appended so the user sees the underlying cause.
                MessageBox.Show("上传失败，可能是：网络原因或服务端未配置上传地址。\r\n" + ex.Message);
            }
        }      
    }
}

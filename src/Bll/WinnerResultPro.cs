/*
 * Sends one prize's winners to each output that MainConfigs enables, in a fixed order. It prints a
 * winner sheet, then saves a win log, then exports the results. The constructor stores the prize
 * and the winner list, and Export reads its settings from MainConfigs.Config each time it runs.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using LuckyDraw.Model;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 处理中奖结果
    /// </summary>
    public class WinnerResultPro
    {
        private PrizeInfo _prizeInfo;
        private List<PersonInfo> _winnerList;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_prizeInfo">奖项信息</param>
        /// <param name="_winnerList">中奖者信息</param>
        public WinnerResultPro(PrizeInfo _prizeInfo,List<PersonInfo> _winnerList) {
            this._prizeInfo = _prizeInfo;
            Persons person = new Persons();
            // The list kept is the one returned by Persons.CloneWinnerList, not the list the
            // caller passed in.
            this._winnerList = person.CloneWinnerList(_winnerList);
        }

         /// <summary>
        /// 输出管理(如果打印信息可用，则打印；如果导出信息可用，则导出；如果日志记录可用，则记录日志；)
        /// </summary>
        public void Export() {
            //打印
            if (MainConfigs.Config.PrintInfo.Enabled) {
                // The printer gets the prize's full name as its title, and its columns, font,
                // column names and copy count come from PrintInfo.
                PrintWinner print = new PrintWinner(_prizeInfo.GetPrizeFullName(),_winnerList);
                
                //设置列数
                print.Columns = MainConfigs.Config.PrintInfo.Columns;

                //设置字体
                print.TextFont = MainConfigs.Config.PrintInfo.Font;
                
                //列名
                print.Column2Name = MainConfigs.Config.PrintInfo.Column2Name;
                print.Column3Name = MainConfigs.Config.PrintInfo.Column3Name;
                
                //打印份数
                print.PrintCount = MainConfigs.Config.PrintInfo.PrintCount;
                //print
                print.Print();
            }

            //保存中奖记录
            if (MainConfigs.Config.WinLogger) {
                // The win log is written only when WinLogger is set.
                new WinLog().SaveWinLog(_prizeInfo, _winnerList);
            }

            //导出
            if (MainConfigs.Config.ExportInfo.Enabled) {
                // An empty path ends Export here. Printing and logging have already happened by
                // this point, so only the export is skipped.
                if (string.IsNullOrEmpty(MainConfigs.Config.ExportInfo.FilePath)) {
                    return;
                }

                if (Regex.IsMatch(MainConfigs.Config.ExportInfo.FilePath, "^https?://.+")) {
                    new UploadWinner().SaveWinFile(_prizeInfo,_winnerList);
                } else {
                    new ExportWinner().SaveWinFile(_prizeInfo, _winnerList);
                }
            }
        }

    }
}

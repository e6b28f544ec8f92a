/*
 * Writes one plain-text file per drawn batch into the folder named by the export configuration,
 * with a header block followed by each winner's person number on its own line. The file name is
 * built from the draw order, a prize label and the batch index. Failures are logged and shown in a
 * message box rather than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace LuckyDraw.Bll
{
	public class ExportWinner
	{
		/// <summary>
		/// Shared by every failure path; filled from the language text in the constructor.
		/// </summary>
		private string saveFileOk_ErrMsg = string.Empty;

		public ExportWinner()
		{
			saveFileOk_ErrMsg = Lang.TextLang.ErrWhenWriteFile;
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public void SaveWinFile(PrizeInfo prizeInfo, List<PersonInfo> winnerList)
		{
			try
			{
				string folder = MainConfigs.Config.ExportInfo.FilePath;
				if (string.IsNullOrEmpty(folder))
				{
					LogFile.WriteLog(saveFileOk_ErrMsg);
					return;
				}

				if (!Directory.Exists(folder)) 
				{
					Directory.CreateDirectory(folder);
				}

				// Rechecked after the create attempt, so a folder that still does not exist stops
				// the export before any file is opened.
				if (!Directory.Exists(folder))
				{
					MessageBox.Show(saveFileOk_ErrMsg);
					LogFile.WriteLog(saveFileOk_ErrMsg);
					return;
				}
						
				// The item label is preferred; the prize name is used only when the item is empty.
				string fileName = string.IsNullOrEmpty(prizeInfo.PrizeItem) ? prizeInfo.PrizeName : prizeInfo.PrizeItem;
				// Example: DrawOrder 3 and BatchIndex 1 give "03-[label][01]", where label is the
				// chosen text after FilePro.ReplaceBadCharOfFileName. No extension is appended.
				fileName = string.Format("{0}-[{1}][{2}]", prizeInfo.DrawOrder.ToString().PadLeft(2,'0'),
					FilePro.ReplaceBadCharOfFileName(fileName), prizeInfo.BatchIndex.ToString().PadLeft(2,'0'));

				string path = System.IO.Path.Combine(folder, fileName);
				// If both item and name are set the header reads "item(name)"; if the item is
				// empty only the name is shown.
				string prizeName = string.IsNullOrEmpty(prizeInfo.PrizeItem) ? prizeInfo.PrizeName : prizeInfo.PrizeItem + (string.IsNullOrEmpty(prizeInfo.PrizeName) ? "" : "(" + prizeInfo.PrizeName + ")");
				// File.CreateText overwrites an existing file, so re-running the same order and
				// batch replaces its earlier list.
				StreamWriter winText = File.CreateText(path);

				winText.WriteLine("-------------------------");
				winText.WriteLine("抽奖等级：{0}", prizeName);                
				winText.WriteLine("抽奖时间：{0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm"));                
				winText.WriteLine("获奖人数：{0}", winnerList.Count);				
				winText.WriteLine("本轮抽奖：{0}", prizeInfo.BatchIndex);
				winText.WriteLine("-------------------------");

				foreach (PersonInfo winner in winnerList)
				{
					winText.WriteLine(winner.PersonNo);
				}
				winText.Flush();
				winText.Close();
			}
			catch (Exception ex)
			{
				LogFile.WriteLog(ex);
				if(ex.Message.IndexOf("A generic error occurred in GDI+")>=0) 
				MessageBox.Show(saveFileOk_ErrMsg);
				else
				MessageBox.Show(ex.Message);
			}
		}
	}
}

/*
 * Builds a fixed list of three win-prize-way options keyed 0, 1 and 2, then turns it into an
 * int-keyed dictionary for filling a drop-down.
 */
using System.Collections.Generic;

namespace LuckyDraw.Bll.Component
{
	/// <summary>
	/// 中奖方式类
	/// </summary>
	public class WinPrizeWayPro
	{
		/// <summary>
		/// 获取中奖方式的列表
		/// </summary>
		public static List<ListItem> GetWinPrizeWay()
		{
			return new List<ListItem>
			{
				new ListItem(0, "无"),
				new ListItem(1, "短键优先"),
				new ListItem(2, "短键享用")
			};
		}
		
		/// <summary>
		/// 获取特定的中奖方式的数据源
		/// </summary>
		public static Dictionary<int, string> GetWinPrizeWaySource()
		{
			Dictionary<int, string> source = new Dictionary<int, string>();
			// Each key is parsed back from the item's Value. Dictionary.Add throws on a repeated
			// key, so the option values must stay distinct.
			foreach (ListItem w in WinPrizeWayPro.GetWinPrizeWay())
			{
				//加载中奖方式下拉框
				source.Add(int.Parse(w.Value), w.Text);
			}
			return source;
		}
	}
}

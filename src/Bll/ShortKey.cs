/*
 * Holds one Windows Forms key binding for each lottery action. The constructor fills in defaults
 * for most of them, and Clone yields an independent copy that can be changed without altering the
 * original set.
 */
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>程序快捷键区</summary>
    public class ShortKey
    {
        /// <summary>显示人员列表(默认键 M)</summary>
        public Keys PersonList { get; set; }
        /// <summary>显示奖项列表(默认键 J)</summary>
        public Keys PrizeList { get; set; }
        /// <summary>打开中奖者列表(默认键 F12)</summary>
        public Keys WinnerList { get; set; }
        /// <summary>颁奖音乐(默认键 F4)</summary>
        public Keys CeremonyMusic { get; set; }
        /// <summary>开始抽奖(默认键 Space)</summary>
        public Keys StartDrawKey { get; set; }
        /// <summary>停止抽奖(默认键 Space)</summary>
        public Keys StopDrawKey { get; set; }
        /// <summary>显示参数设置界面(默认键 C)</summary>
        public Keys ConfigSet { get; set; }
        /// <summary>启用欢迎界面(默认键 F1)</summary>
        public Keys Welcome { get; set; }
        /// <summary>预览将要中奖的人(默认键 Right)</summary>
        public Keys PreviewPrize { get; set; }
        /// <summary>播放中奖者(默认键 F5)</summary>
        public Keys PlayWinner { get; set; }
        /// <summary>弃奖(默认键 Q)</summary>
        public Keys AbstainPrize { get; set; }
        /// <summary>选择奖项(默认键 Y)</summary>
        public Keys ChoosePrize { get; set; }
        /// <summary>扩展屏幕显示中奖明细(默认键 K)</summary>
        public Keys ExtScreen { get; set; }
        /// <summary>重新开始(默认键 R)</summary>
        public Keys ReStart { get; set; }
        /// <summary>关闭系统设置窗口(未设置)</summary>
        public Keys ExitKey { get; set; }
        /// <summary>导入文件(未设置; 只在系统设置的快捷键说明中出现)</summary>
        public Keys LoadFileKey { get; set; }
        /// <summary>另一版本的抽奖键(未设置; 只在系统设置的快捷键说明中出现)</summary>
        public Keys Att_DrawLotteryKey { get; set; }
        /// <summary>另一版本的抽奖重置键(未设置; 只在系统设置的快捷键说明中出现)</summary>
        public Keys Att_DrawLotteryResetKey { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every property here is a Keys enum value
        /// rather than a reference. Editing the clone therefore never affects the source. The cast
        /// cannot yield null because the copy has the same runtime type.
        /// </summary>
        public ShortKey Clone()
        {
            ShortKey myClone = MemberwiseClone() as ShortKey;
            return myClone;
        }

        /// <summary>
        /// ExitKey, LoadFileKey, Att_DrawLotteryKey and Att_DrawLotteryResetKey are not assigned,
        /// so they start as Keys.None (zero).
        /// </summary>
        public ShortKey()
        {
            ConfigSet = Keys.C; CeremonyMusic = Keys.F4;
            PreviewPrize = Keys.Right;
            Welcome = Keys.F1; ExtScreen = Keys.K;
            WinnerList = Keys.F12;
            AbstainPrize = Keys.Q;
            ChoosePrize = Keys.Y;
            PlayWinner = Keys.F5;
            PersonList = Keys.M;
            ReStart = Keys.R;
            // The chained assignment gives both start and stop the Space key, so one key press
            // serves both actions.
            StopDrawKey = StartDrawKey = Keys.Space;
            PrizeList = Keys.J;
        }
    }
}

namespace LuckyDraw.Bll
{
    /// <summary>
    /// Texts of the prize editing form.
    /// </summary>
    public static class Constants
    {
        public const string WindowsTitle = "修改奖项";
        public const string OK = "确定";
        public const string AllGroup = "全部";
        public const string Comma = ",";
        public const string Space = GlobalValue.DELIMITERSTR;
        public const string NoPicture = "无图片";
        public const string CountIsLessThanColumnsMessage = "奖品数量不能少于每轮抽取人数";
        public const string CountIsMoreThanColumnsMessage = "，最后一轮抽取{0}人";
        public const string PerGroupWinCountWay_Distribute = "平均分配";
        public const string PerGroupWinCountWay_Random = "随机分配";
    }

    public static class Constant
    {
        public const string TI_TLE = "幸运抽奖";
        /// <summary>
        /// The data folder beside data.db that the start-up check asks for.
        /// </summary>
        public const string DATA_DIR_R2S = "data";
        public const string ER_ROR_UPDATT = @"\help\dbwrite.htm";
        public const string ERROR_TIPS_URL2 = @"\help\dbwrite8.htm";
        public const string COL_ID2 = "sort";
        public const string COL_PRIZE_NAME = "PrizeItem";
        public const string COL_GRADE = "PrizeName";
        public const string COL_PRIZE_GRADE = "PrizeGrade";
        public const string SceneConfigDefault = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Configuration><panelForm /><panel /><body-content /></Configuration>";
    }

    public static class Consts
    {
        public static class AppPath
        {
            /// <summary>
            /// Folder, relative to the program, for pictures chosen in layout design.
            /// </summary>
            public const string Extras = @"images\extras\";
        }

        /// <summary>
        /// Names of the layout design menu's items.
        /// </summary>
        public static class ContextMenuItem
        {
            public const string Text = "文字";
            public const string Font = "字体";
            public const string ForeColor = "前景色";
            public const string BackColor = "背景色";
            public const string Transparent = "透明";
            public const string ShowText = "显示文字";
            public const string ChangePicture = "更换图片";
            public const string CenterText = "文字居中";
            public const string Hide = "隐藏";
            public const string FontSize = "字号范围";
        }
    }

    public static class GlobalValue
    {
        /// <summary>
        /// Separates group names while they are edited; stored lists use commas.
        /// </summary>
        public const string DELIMITERSTR = " ";
    }

    public static class DBTableCfg
    {
        /// <summary>
        /// The row-id column of the grids.
        /// </summary>
        public const string MP2val = "ID";
    }

    public static class PageConstants
    {
        /// <summary>
        /// The settings file, beside the program.
        /// </summary>
        public const string CONFIG_PATH = "LuckyDraw.xml";
        /// <summary>
        /// The download settings file, in the Config folder.
        /// </summary>
        public const string DB_CONFIG_PATH = "DbConfig.xml";
        /// <summary>
        /// The settings written when the file is absent or restored; ConfigInfo's starting values
        /// stand for what it leaves out.
        /// </summary>
        public const string XML_STRING = "<?xml version=\"1.0\" encoding=\"utf-8\"?><Configuration><UI /><config /></Configuration>";
    }
}

namespace LuckyDraw.Properties
{
    /// <summary>
    /// Texts of the file dialogs that open the person lists.
    /// </summary>
    internal static class LuckyDrawResource
    {
        /// <summary>
        /// The data folder under the program's folder (Constant.DATA_DIR_R2S).
        /// </summary>
        internal const string Data_Directory = "\\data";
        internal const string FileDialog_Filter = "名单文件(*.xls;*.xlsx;*.txt;*.csv)|*.xls;*.xlsx;*.txt;*.csv|所有文件(*.*)|*.*";
        internal const string FileDialog_DefaultExt = "xls";
    }
}

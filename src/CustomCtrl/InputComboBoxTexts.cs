namespace LuckyDraw.Data
{
    /// <summary>
    /// The column names and texts that ComInputComboBox uses. Its rows hold a value and a text,
    /// like ListItem.
    /// </summary>
    internal static class A0XJ3qVNEE
    {
        public const string IbdXvgTSFu = "Text";
        public const string OupXHNhwkZ = "Value";
        /// <summary>DataTable.Select filter: {0} the column, {1} the text.</summary>
        public const string YXgX1S6Dii = "{0}='{1}'";
        public const string qOFiQWlEoG = "该项已存在！";
        public const string mb5UKCJaC0 = "提示";
    }

    internal static class LoadXMLrtvtmM
    {
        /// <summary>
        /// The texts are kept in the code, so a text is its own key.
        /// </summary>
        public static string QueryValue(string key)
        {
            return key;
        }
    }
}

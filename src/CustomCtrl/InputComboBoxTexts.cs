namespace LuckyDraw.Data
{
    /// <summary>
    /// The column names and texts that ComInputComboBox uses. Its rows hold a value and a text,
    /// like ListItem.
    /// </summary>
    internal static class InputComboBoxTexts
    {
        public const string TextColumn = "Text";
        public const string ValueColumn = "Value";
        /// <summary>DataTable.Select filter: {0} the column, {1} the text.</summary>
        public const string FindByColumn = "{0}='{1}'";
        public const string ItemExists = "该项已存在！";
        public const string Prompt = "提示";
    }

    internal static class LoadXML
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

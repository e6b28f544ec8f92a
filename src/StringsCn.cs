namespace LuckyDraw
{
    /// <summary>
    /// Chinese interface texts.
    /// </summary>
    internal static class StringsCn
    {
        internal const string UI_仿宋 = "仿宋";
        internal const string UI_Close = "关闭";
    }
}

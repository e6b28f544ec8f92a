/*
 * Holds the error text shown when exporting the winner list fails.
 */
namespace LuckyDraw.Lang
{
    public static class TextLang
    {
        public const string ErrWhenWriteFile = "中奖名单导出失败：导出文件夹不存在或不能写入！";
    }
}

/*
 * Lists player display choices starting at one, so LastPrizeItem equals 3.
 */
namespace LuckyDraw.Model
{
    public enum PlayerShowWay
    {
        All = 1,
        LastBatch,
        LastPrizeItem
    }
}

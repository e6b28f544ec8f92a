/*
 * Declares four enums; only LoginWay starts at one, so LockScreen is 2 and Advance is 3, while the
 * others number from zero.
 */
namespace LuckyDraw
{
    public enum LoginWay
    {
        LoginSystem = 1,
        LockScreen,
        Advance
    }

    public enum Permutate
    {
        None,
        AllAuto,
        FixColumn,
        FixFont,
        AllFix
    }

    public enum ProductType
    {
        LuckyDraw2,
        LuckyDraw4,
        LuckyShop2,
        LuckyShop4
    }

    public enum TextAlignWay
    {
        None,
        Left,
        Center,
        Right
    }
}

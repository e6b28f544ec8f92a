/*
 * Declares two separate enums of image sizing modes with default zero-based values, so Normal and
 * None each equal zero.
 */
namespace LuckyDraw.Bll
{
    public enum ImageSizeMode
    {
        Normal,
        MaxWH,
        FixWH,
        ZoomCut,
        ZoomCutCenter,
        FixWHFiller,
        MaxLongSider,
        FixWidth,
        FixHeight
    }

    public enum ImageSizeMode2
    {
        None,
        Zoom,
        ZoomCut,
        ZoomCutCenter,
        ZoomFillWhite,
        Stretch,
        FixWidth,
        FixHeight,
        FixMaxBorder
    }
}

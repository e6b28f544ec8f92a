namespace LuckyDraw.Bll
{
    public static class CurrentProductInfo
    {
        /// <summary>
        /// This program's edition; it picks its entry in the published version list.
        /// </summary>
        public static ProductType ProductType = ProductType.LuckyDraw2;
    }
}

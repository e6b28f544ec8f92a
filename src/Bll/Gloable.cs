namespace LuckyDraw.Bll
{
    public static class Gloable
    {
        /// <summary>
        /// Marks the cached draw pool and current prize as stale, so the next draw reads them again.
        /// </summary>
        public static void ClearCache(bool reloadPersons, bool reloadPrize)
        {
            if (reloadPersons)
            {
                Persons.ReloadNoWinnerList = true;
            }
            if (reloadPrize)
            {
                Prize.ReloadCurrentPrize = true;
            }
        }

        /// <summary>
        /// The folder that downloaded photos are saved to.
        /// </summary>
        public static string DataImagePath()
        {
            return PathPro.PhotoPath;
        }
    }
}

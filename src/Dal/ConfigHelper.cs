namespace LuckyDraw.Dal.Config
{
    public static class ConfigHelper
    {
        /// <summary>
        /// Display settings by number. 151: the three accepted forms of the guest draw formula
        /// ("3333", "10000:2,20000:4", "10000:3,50000-100000:8") as patterns joined by '，'.
        /// </summary>
        public static string GetShowValue(int id)
        {
            if (id == 151)
            {
                return @"^\d+$，^\d+:\d+(,\d+:\d+)*$，^\d+(-\d+)?:\d+(,\d+(-\d+)?:\d+)*$";
            }
            return string.Empty;
        }
    }
}

namespace LuckyDraw.Bll
{
    /// <summary>
    /// Registration check. The registration algorithm is not among the program's files, so every
    /// check answers "not registered": the draw pool is the first 30 persons and drawing stops at
    /// 30 winners.
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// The outcome of the last registration attempt; 0 when none was made.
        /// </summary>
        public static int IsRegistSuccessedType;

        public static void MD5CryptoExceptionHandler()
        {
        }

        public static bool CheckZhuCe()
        {
            return false;
        }

        public static bool CheckZhuCeForRegisterLabel()
        {
            return CheckZhuCe();
        }

        public static void IsContinuCheckZhuCeForMain()
        {
        }
    }
}

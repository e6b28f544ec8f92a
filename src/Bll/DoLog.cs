using LuckyDraw.Dal;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 日志操作
    /// </summary>
    public class DoLog
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DoLog()
        {
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="message"></param>
        public static void Insert(string message) {
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="message"></param>
        /// <param name="source"></param>
        public static void Insert(string message, string source) {
        }

        /// <summary>
        /// 删除所有日志
        /// </summary>
        public static void DeleteHistory() {
        }
    }
}

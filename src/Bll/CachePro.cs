/*
 * Caches values by string key in static dictionaries, one pair per type argument T. Loaders
 * registered through Add are kept apart from values, so Get can refill a missing value, and Clear,
 * which drops only values, lets loader-backed keys reload later.
 */
using System.Collections.Generic;

namespace LuckyDraw.Bll
{
    // 缓存处理类
    public class CachePro<T>
    {
        private static Dictionary<string, T> dic = new Dictionary<string, T>();
        private static Dictionary<string, Funct<string, T>> funDic = new Dictionary<string, Funct<string, T>>();

        #region 获取缓存
        /// <summary>
        /// 获取缓存
        /// </summary>
        /// <param name="key">主键</param>
        /// <returns></returns>
        public static T Get(string key)
        {
            if (!dic.ContainsKey(key))
            {
                // A key with no cached value and no registered loader throws KeyNotFoundException
                // here.
                LoadCache(key, funDic[key]);
            }
            return dic[key];
        }

        #region 加载缓存
        private static T LoadCache(string key, Funct<string, T> func)
        {
            if (dic.ContainsKey(key)) return dic[key];
            T value = func(key);
            dic.Add(key, value);
            return value;
        }
        #endregion 加载缓存
        #endregion 获取缓存

        #region 添加缓存项
        /// <summary>
        /// 添加缓存项
        /// </summary>
        /// <param name="key">主键</param>
        /// <param name="tValue">主键值</param>
        public static void Add(string key, T tValue)
        {
            // Dictionary.Add throws ArgumentException if the key is already cached; keys added
            // this way have no loader, so Get on them throws after Clear.
            dic.Add(key, tValue);
        }

        /// <summary>
        /// 添加缓存项
        /// </summary>
        /// <param name="key">主键</param>
        /// <param name="func">加载数据方法</param>
        public static void Add(string key, Funct<string, T> func)
        {
            // The loader is registered before loading, so it stays registered even if the
            // following Add throws for an already cached key.
            if (!funDic.ContainsKey(key)) funDic.Add(key, func);
            T val = func(key);
            dic.Add(key, val);
        }
        #endregion 添加缓存项

        /// <summary>
        /// 清空缓存
        /// </summary>
        public static void Clear()
        {
            dic.Clear();
        }

        /// <summary>
        /// 是否包含键
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static bool ContainsKey(string key)
        {
            return dic.ContainsKey(key);
        }
    }
}

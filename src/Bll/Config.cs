/*
 * Reads and writes named settings in the config table through DB: Get returns the value stored for
 * a name, and Update sets a new value and returns the result of DB.ExecuteNonQuery.
 */
using System;
using LuckyDraw.Dal;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 配置信息
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string Get(string name)
        {
            // Each single quote in the name is doubled so it stays inside the SQL string literal,
            // and a null name is matched as an empty string.
            string sql = "select value from config where name='" + (name ?? string.Empty).Replace("'", "''") + "'";
            return (string)DB.ExecuteScalar(sql);
        }

        /// <summary>
        /// 更新配置
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        public static bool Update(string name, string value) {
            // The value is passed as the @CValue parameter, while the name is built into the text
            // with quotes doubled.
            string sql = "update config set value=@CValue where name='" + (name ?? string.Empty).Replace("'", "''") + "'";
            return DB.ExecuteNonQuery(sql, "@CValue", value);
        }
    }
}

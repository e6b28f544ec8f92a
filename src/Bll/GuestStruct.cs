/*
 * Reads and saves the GuestStruct table, whose rows describe guest fields (serial order, name,
 * text, type, minimum length, uniqueness, enabled flag), through the DB helper. GetOriginalList
 * loads the rows ordered by SerialNo and turns them into GuestStructInfo objects with
 * AssignAttribute. UpdateGuestStruct hands an edited table back with the same column list. Enabled
 * Formula rows are read separately, either to build a condition fragment or only to test whether
 * any exist.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace LuckyDraw.Bll
{
    public class GuestStruct
    {
        public string ErrorInfo;
        public GuestStruct()
        {
            ErrorInfo = string.Empty;
        }

        /// <summary>
        /// 更新结构信息
        /// </summary>
        /// <param name="dt"></param>
        public void UpdateGuestStruct(DataTable dt)
        {
            // Uses the same column list as GetOriginalItems, so a table loaded there can be edited
            // and passed back here.
            DB.UpdateDataTable(dt, "SELECT ID,IsOpen,SerialNo,FieldText,FieldName,FieldType,MinLength,IsUnique FROM GuestStruct");
        }

        /// <summary>
        /// 获取原来的信息表
        /// </summary>
        /// <returns></returns>
        public DataTable GetOriginalItems()
        {
            return DB.GetTable("SELECT ID,IsOpen,SerialNo,FieldText,FieldName,FieldType,MinLength,IsUnique FROM GuestStruct ORDER BY SerialNo");
        }

        /// <summary>
        /// 获取原来的信息结构列表
        /// </summary>
        /// <returns></returns>
        public List<Model.GuestStructInfo> GetOriginalList()
        {
            DataTable dt = GetOriginalItems();
            return AssignAttribute(dt);
        }

        /// <summary>
        /// 获取SQL中的Where语句
        /// </summary>
        /// <returns></returns>
        public string GetSqlWhere()
        {
            // Each enabled formula text is appended as is, in ID order: rows "A > 1" and "B = 2"
            // give " AND A > 1  AND B = 2 ". With no rows the result is empty, so it can follow an
            // existing WHERE condition either way.
            using (System.Data.SQLite.SQLiteCommand cmd = DB.CreateCommand("SELECT FormulaText FROM Formula WHERE IsOpen = True ORDER BY ID", null))
            {
                string result = string.Empty;
                // CloseConnection makes the reader's Close below also close the command's
                // connection.
                System.Data.SQLite.SQLiteDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                while (reader.Read())
                {
                    result += " AND " + reader[0].ToString() + " ";
                }
                reader.Close();
                return result;
            }
        }

        /// <summary>
        /// 赋值实体字段与读取表记录
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<Model.GuestStructInfo> AssignAttribute(DataTable dt)
        {
            List<Model.GuestStructInfo> list = new List<Model.GuestStructInfo>();
            foreach (DataRow dr in dt.Rows)
            {
                Model.GuestStructInfo test = new Model.GuestStructInfo();
                // Values go through ToString, so a DBNull becomes an empty string and int.Parse
                // throws; bool.Parse accepts only "True" or "False", ignoring case.
                test.ID = int.Parse(dr["ID"].ToString());
                test.IsOpen = bool.Parse(dr["IsOpen"].ToString());
                test.SerialNo = int.Parse(dr["SerialNo"].ToString());
                test.FieldText = dr["FieldText"].ToString();
                test.FieldName = dr["FieldName"].ToString();
                test.FieldType = dr["FieldType"].ToString();
                test.MinLength = int.Parse(dr["MinLength"].ToString());
                test.IsUnique = bool.Parse(dr["IsUnique"].ToString());
                list.Add(test);
            }
            return list;
        }

        /// <summary>
        /// 判断公式表中是否存在，如果存在则开启公式
        /// </summary>
        public static bool FormulaIsOpen()
        {
            // True when at least one formula row is enabled.
            return DB.IsExist("SELECT ID FROM Formula WHERE IsOpen = True", null);
        }
    }
}

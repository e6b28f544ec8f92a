/*
 * Loads the login record from tbUserInfo into the shared static UserInfo, saves new passwords
 * back, and maps an entered password to a user type. The static constructor fills UserInfo before
 * the class is first used. SaveLoginPassword reloads it after each update, so GetPurview compares
 * against the last values read. EnableWriteDB tests whether the table can be written by rewriting
 * the admin password with its current value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace LuckyDraw.Bll
{
    public class Users
    {
        //管理用户信息
        public static Model.UserInfo UserInfo;

        /// <summary>
        /// GetInfo already assigns UserInfo itself, so this assignment stores the same object
        /// again.
        /// </summary>
        static Users()
        {
            Users u = new Users();
            UserInfo = u.GetInfo();  
        }


        /// <summary>
        /// 取得登录信息
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Model.UserInfo GetInfo()
        {
            try
            {
                DataTable tb = DB.GetTable("SELECT * FROM tbUserInfo");

                // An existing object is reused, so code that holds the old reference also sees the
                // reloaded values.
                if (UserInfo == null)
                {
                    UserInfo = new Model.UserInfo();

                }

                // Only the first row is read. On an empty table this throws after the object above
                // exists, so the caller gets a blank UserInfo with the error shown and logged.
                UserInfo.AdminPwd = tb.Rows[0]["AdminPwd"].ToString();

                //赋值是否启用普通密码
                UserInfo.UserPwdEnabled = tb.Rows[0]["UserPwdEnabled"].ToString() == "1" ? true : false;

                UserInfo.UserPwd = tb.Rows[0]["UserPwd"].ToString();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LogFile.WriteLog(ex);
            }
            if (UserInfo == null)//异常时重新赋值。
            {
                UserInfo = new Model.UserInfo();

            }
            return UserInfo;
        }

        /// <summary>
        /// 保存登录信息
        /// </summary>
        /// <param name="adminPwd"></param>
        /// <param name="userPwdEnabled"></param>
        /// <param name="userPwd"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveLoginPassword(string adminPwd, bool userPwdEnabled, string userPwd)
        {
            bool success = true;
            List<System.Data.SQLite.SQLiteParameter> paramList = new List<System.Data.SQLite.SQLiteParameter>();
            paramList.Add(new System.Data.SQLite.SQLiteParameter("@AdminPwd", adminPwd));

            paramList.Add(new System.Data.SQLite.SQLiteParameter("@UserPwdEnabled", userPwdEnabled));

            paramList.Add(new System.Data.SQLite.SQLiteParameter("@UserPwd", userPwd));

            // The UPDATE has no WHERE clause, so every row is set; GetInfo then reloads from the
            // first row.
            DB.ExecuteNonQuery("UPDATE tbUserInfo SET AdminPwd=@AdminPwd,UserPwd=@UserPwd ,UserPwdEnabled=@UserPwdEnabled", paramList);
            //赋值信息。
            UserInfo = GetInfo();

            return success;
        }


        /// <summary>
        /// 获取用户权限（暂为二级权限：超级管理员与普通用户）
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Model.UserType GetPurview(string password)
        {
            // The admin password is checked first, so if both passwords are equal the result is
            // admin.
            if (UserInfo.AdminPwd == password)
                return Model.UserType.Amdin;
            else if (UserInfo.UserPwd == password)
                return Model.UserType.User;
            else
                return Model.UserType.None;
        }



        /// <summary>
        /// 测试更新数据库表失败。
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string EnableWriteDB()
        {
            // Errors from this read are outside the try and reach the caller. An empty table
            // instead throws at Rows[0] inside the try, and that message is returned.
            DataTable tb = DB.GetTable("SELECT * FROM tbUserInfo");

            try
            {
                DB.ExecuteNonQuery("UPDATE tbUserInfo SET AdminPwd=@AdminPwd", "AdminPwd", tb.Rows[0]["AdminPwd"].ToString());
            }
            catch (Exception ex)
            {
                // A locked or malformed database returns the text "False"; any other failure
                // returns its own message, and success returns an empty string.
                if
                (
                    ex.Message.IndexOf("because the database is locked", StringComparison.OrdinalIgnoreCase) >= 0 ||
                    ex.Message.IndexOf("database disk image is malformed", StringComparison.OrdinalIgnoreCase) >= 0
                )
                {
                    return false.ToString();
                }
                else
                    return ex.Message;
            }
            return string.Empty;
        }
    }
}

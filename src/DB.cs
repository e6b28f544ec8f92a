/*
 * Wraps all SQLite access to data.db in the program's folder. Every member except CreateCommand
 * builds a new connection from ConnectionString, uses it and disposes it before returning, so
 * calls share no state and need no order. Reads fill DataTables through SQLiteDataAdapter, while
 * scalars come back as text, with "" standing for no row or NULL. ExecuteScalarInt builds on
 * ExecuteScalar, and Compression builds on ExecuteSql.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace LuckyDraw
{
    /// <summary>
    /// The one data-access class: every query goes to data.db in the program's folder.
    /// </summary>
    public static class DB
    {
        public static string ConnectionString
        {
            // The path is built from the AppDomain base directory on each read, so the file is
            // found whatever the working directory is.
            get { return "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.db"); }
        }

        /// <summary>
        /// A new connection that is not opened; the caller opens and disposes it.
        /// </summary>
        public static SQLiteConnection Connection
        {
            get { return new SQLiteConnection(ConnectionString); }
        }

        public static DataTable GetTable(string sql)
        {
            using (SQLiteConnection conn = Connection)
            {
                DataTable table = new DataTable();
                // Fill opens the closed connection itself and closes it again, so no Open call is
                // needed here.
                new SQLiteDataAdapter(sql, conn).Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Binds one parameter. When the SQL names no parameter, "where name=@name" is appended.
        /// </summary>
        public static DataTable GetTable(string sql, string paramName, string value)
        {
            // Callers may pass "Id" or "@Id". Both become "Id", and the appended filter reads "
            // where Id=@Id".
            string name = paramName.TrimStart('@');
            // Any '@' in the SQL is taken to mean the parameter is already written into it, so no
            // filter is appended.
            if (sql.IndexOf('@') < 0)
            {
                sql += " where " + name + "=@" + name;
            }
            using (SQLiteConnection conn = Connection)
            {
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@" + name, value);
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public static int ExecuteSql(string sql)
        {
            using (SQLiteConnection conn = Connection)
            {
                conn.Open();
                return new SQLiteCommand(sql, conn).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The first column of the first row as text; "" when there is no row or the value is NULL.
        /// </summary>
        public static object ExecuteScalar(string sql)
        {
            using (SQLiteConnection conn = Connection)
            {
                conn.Open();
                object value = new SQLiteCommand(sql, conn).ExecuteScalar();
                // A non-null value is returned through ToString, which is why ExecuteScalarInt can
                // cast the result straight to string.
                return value == null || value == DBNull.Value ? string.Empty : value.ToString();
            }
        }

        public static int ExecuteScalarInt(string sql)
        {
            string value = (string)ExecuteScalar(sql);
            // The text is parsed as a decimal so that values such as "3.7" are accepted.
            // Convert.ToInt32 then rounds to the nearest value, with halves going to the even one,
            // so "3.7" gives 4 and "2.5" gives 2.
            return value == string.Empty ? 0 : Convert.ToInt32(decimal.Parse(value));
        }

        public static bool ExecuteScalarExist(string sql)
        {
            return IsExist(sql, null);
        }

        public static bool IsExist(string sql, SQLiteParameter parameter)
        {
            using (SQLiteConnection conn = Connection)
            {
                SQLiteCommand command = new SQLiteCommand(sql, conn);
                if (parameter != null)
                {
                    command.Parameters.Add(parameter);
                }
                conn.Open();
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    // Only the existence of a first row matters here; its values are never read.
                    return reader.Read();
                }
            }
        }

        public static bool ExecuteNonQuery(string sql, List<SQLiteParameter> parameters)
        {
            using (SQLiteConnection conn = Connection)
            {
                SQLiteCommand command = new SQLiteCommand(sql, conn);
                // A null list throws here, before the connection is opened.
                command.Parameters.AddRange(parameters.ToArray());
                conn.Open();
                // Returns true only when at least one row was affected.
                return command.ExecuteNonQuery() > 0;
            }
        }

        public static bool ExecuteNonQuery(string sql, string paramName, object value)
        {
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            // Applies the same '@' handling as GetTable, so "Name" and "@Name" both bind "@Name".
            parameters.Add(new SQLiteParameter("@" + paramName.TrimStart('@'), value));
            return ExecuteNonQuery(sql, parameters);
        }

        /// <summary>
        /// The command's connection is already open; close it with the reader
        /// (CommandBehavior.CloseConnection) or by disposing the connection.
        /// </summary>
        public static SQLiteCommand CreateCommand(string sql, params SQLiteParameter[] parameters)
        {
            SQLiteConnection conn = Connection;
            SQLiteCommand command = new SQLiteCommand(sql, conn);
            if (parameters != null)
            {
                command.Parameters.AddRange(parameters);
            }
            // The connection stays open after return, and this method never closes it.
            conn.Open();
            return command;
        }

        public static void UpdateDataTable(DataTable table, string selectSql)
        {
            using (SQLiteConnection conn = Connection)
            {
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(selectSql, conn);
                // The builder attaches to the adapter and derives insert, update and delete
                // commands from selectSql. That select must return a key column.
                new SQLiteCommandBuilder(adapter);
                adapter.Update(table);
            }
        }

        /// <summary>
        /// Rebuilds the database file to reclaim free space; true when it succeeded.
        /// </summary>
        public static bool Compression()
        {
            try
            {
                ExecuteSql("VACUUM");
                return true;
            }
            catch (Exception ex)
            {
                // A failure is logged and reported as false rather than thrown.
                Bll.LogFile.WriteLog(ex);
                return false;
            }
        }
    }
}

using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LuckyDraw.Tests
{
    /// <summary>
    /// Gives each test a fresh data.db made from data.sql, where the program's DB class looks for it.
    /// </summary>
    public static class TestDb
    {
        public static void Reset()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            SQLiteConnection.ClearAllPools();
            File.Delete(Path.Combine(folder, "data.db"));
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            using (SQLiteConnection conn = DB.Connection)
            {
                conn.Open();
                new SQLiteCommand(File.ReadAllText(Path.Combine(folder, "data.sql")), conn).ExecuteNonQuery();
            }
            Bll.Gloable.ClearCache(true, true);
        }
    }
}

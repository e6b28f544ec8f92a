using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using LuckyDraw.Model;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// Preset winners: persons who are drawn for a given prize (table FixWinners).
    /// </summary>
    public class FixWinners
    {
        /// <summary>
        /// Set by IsExistFixWinner, so the draw can tell without a query.
        /// </summary>
        public static bool HaveFixWinner;

        /// <summary>
        /// True when presets are in force and at least one exists.
        /// </summary>
        public static bool IsExistFixWinner()
        {
            HaveFixWinner = FixLightStatus() && DB.ExecuteScalarExist("select ID from FixWinners limit 1");
            return HaveFixWinner;
        }

        /// <summary>
        /// Presets are drawn in random order when set, otherwise in the order they were added.
        /// </summary>
        public static bool IsRandom()
        {
            return Config.Get("FixWinnerRandom") == "1";
        }

        /// <summary>
        /// Which keyboard light puts the presets in force; Enabled means always.
        /// </summary>
        public static KeyLightStatus GetKeyLightStatus()
        {
            string value = Config.Get("KeyLightStatus");
            return Enum.IsDefined(typeof(KeyLightStatus), value) ? (KeyLightStatus)Enum.Parse(typeof(KeyLightStatus), value) : KeyLightStatus.Enabled;
        }

        /// <summary>
        /// Whether the keyboard lights are now as GetKeyLightStatus asks.
        /// </summary>
        public static bool FixLightStatus()
        {
            switch (GetKeyLightStatus())
            {
                case KeyLightStatus.CapsLockEnabled: return Control.IsKeyLocked(Keys.CapsLock);
                case KeyLightStatus.CapsLockDisabled: return !Control.IsKeyLocked(Keys.CapsLock);
                case KeyLightStatus.NumLockEnabled: return Control.IsKeyLocked(Keys.NumLock);
                case KeyLightStatus.NumLockDisabled: return !Control.IsKeyLocked(Keys.NumLock);
                case KeyLightStatus.ScrollLockEnabled: return Control.IsKeyLocked(Keys.Scroll);
                case KeyLightStatus.ScrollLockDisabled: return !Control.IsKeyLocked(Keys.Scroll);
                default: return true;
            }
        }

        /// <summary>
        /// Presets whose number, remark or prize contains the keyword, with the columns sort, ID,
        /// UID, Name, PrizeItem and PrizeName.
        /// </summary>
        public DataTable GetItems(string keyword, string orderColumn)
        {
            string sql = "select FixWinners.ID as sort,FixWinners.ID,Persons.PersonNo as UID,Persons.Remark as Name,Prizes.PrizeItem,Prizes.PrizeName from FixWinners inner join Persons on FixWinners.PersonID=Persons.ID inner join Prizes on FixWinners.PrizeID=Prizes.ID";
            if (keyword != string.Empty)
            {
                sql += " where Persons.PersonNo like @kw or Persons.Remark like @kw or Prizes.PrizeItem like @kw or Prizes.PrizeName like @kw";
            }
            sql += " order by " + (orderColumn == string.Empty ? "Prizes.DrawOrder,FixWinners.ID" : orderColumn);
            using (SQLiteConnection conn = DB.Connection)
            {
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(sql, conn);
                adapter.SelectCommand.Parameters.AddWithValue("@kw", "%" + keyword + "%");
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>
        /// Presets the persons as winners of the prize.
        /// </summary>
        public void AddNew(int prizeID, List<int> personIDList)
        {
            using (SQLiteConnection conn = DB.Connection)
            {
                SQLiteCommand command = new SQLiteCommand("insert into FixWinners(PrizeID,PersonID) values(@prizeid,@pid)", conn);
                command.Parameters.AddWithValue("@prizeid", prizeID);
                SQLiteParameter para = command.Parameters.Add("@pid", DbType.Int32);
                conn.Open();
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    foreach (int id in personIDList)
                    {
                        para.Value = id;
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
            }
            Gloable.ClearCache(true, true);
        }

        public void Delete()
        {
            DB.ExecuteSql("delete from FixWinners");
            Gloable.ClearCache(true, true);
        }

        public void Delete(List<int> ids)
        {
            DeleteBy("ID", ids);
        }

        public void DeleteByPersonIDList(List<int> personIDList)
        {
            DeleteBy("PersonID", personIDList);
        }

        public void DeleteByPrizeIDList(List<int> prizeIDList)
        {
            DeleteBy("PrizeID", prizeIDList);
        }

        private void DeleteBy(string column, List<int> ids)
        {
            using (SQLiteConnection conn = DB.Connection)
            {
                SQLiteCommand command = new SQLiteCommand("delete from FixWinners where " + column + "=@id", conn);
                SQLiteParameter para = command.Parameters.Add("@id", DbType.Int32);
                conn.Open();
                using (SQLiteTransaction transaction = conn.BeginTransaction())
                {
                    foreach (int id in ids)
                    {
                        para.Value = id;
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
            }
            Gloable.ClearCache(true, true);
        }
    }
}

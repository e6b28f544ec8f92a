/*
 * Exercises the data-layer classes (Persons, Prize, WinLog, Users, MainConfigs) directly against a
 * fresh database, without any window. xUnit builds a new instance per test, so the constructor's
 * reset gives each test empty tables. AddPersons and AddPrize are shared with the window tests:
 * they seed people and prizes and assert that each save returned an empty string, which is the
 * success result throughout these classes. Prizes are read back through GetTopNoDrawed, which
 * shows the split into rounds and the current round that the program derives from the saved
 * winners.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using Xunit;

namespace LuckyDraw.Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// Runs before every test because xUnit creates a new instance for each one, so no test
        /// sees another test's rows or cached data.
        /// </summary>
        public DataLayerTests()
        {
            TestDb.Reset();
        }

        /// <summary>
        /// Seeds count people numbered from 1 with three digits. For example, count 3 with group
        /// "A" gives A001, A002 and A003; without a group the prefix is "P" and the group stays
        /// null.
        /// </summary>
        internal static void AddPersons(int count, string group = null)
        {
            List<PersonInfo> list = new List<PersonInfo>();
            for (int i = 1; i <= count; i++)
            {
                list.Add(new PersonInfo(0, (group ?? "P") + i.ToString("000"), null, group));
            }
            // Fails the calling test at once if the save returns any message.
            Assert.Equal(string.Empty, new Persons().AddNew(list));
        }

        /// <summary>
        /// Saves one prize with a blank group and returns it as read back, so the caller gets its
        /// database ID and the split into rounds that the program derives.
        /// </summary>
        internal static PrizeInfo AddPrize(string item, int count, int perCount)
        {
            PrizeInfo info = new PrizeInfo();
            info.PrizeItem = item;
            info.PrizeName = item + "奖品";
            info.PrizeCount = count;
            info.PerCount = perCount;
            info.GroupName = string.Empty;
            Assert.Equal(string.Empty, new Prize().AddNew(new List<PrizeInfo> { info }));
            // The newest prize has the highest ID, and passing that ID to GetTopNoDrawed picks
            // this prize while it still has places left to draw.
            return new Prize().GetTopNoDrawed(DB.ExecuteScalarInt("SELECT MAX(ID) FROM [Prize]"));
        }

        /// <summary>
        /// Builds people that carry only a number, which is all that SaveWinners and WinLog need in
        /// these tests.
        /// </summary>
        private static List<PersonInfo> Persons(params string[] numbers)
        {
            return numbers.Select(n => new PersonInfo(n)).ToList();
        }

        [Fact]
        public void AddPersons_RefusesNumberAlreadyThere()
        {
            Persons persons = new Persons();
            Assert.Equal(string.Empty, persons.AddNew(new List<string> { "A01", "A02" }));

            // The second list holds one new number and one number that is already stored.
            string error = persons.AddNew(new List<string> { "A03", "A02" });

            Assert.Contains("A02", error);
            // The total stays 2, so the whole list is refused and A03 is not saved either.
            Assert.Equal(2, persons.GetPersonTotal());
        }

        [Fact]
        public void AddPersons_RefusesEmptyListAndTooLongNumbers()
        {
            Persons persons = new Persons();
            // A list whose only number is empty counts as no number at all.
            Assert.Equal("请至少添加一个序号", persons.AddNew(new List<string> { "" }));
            Assert.StartsWith("序号长度不能大于100位", persons.AddNew(new List<string> { new string('9', 101) }));
            // Duplicates inside a single list are refused just like numbers that are already
            // stored.
            Assert.StartsWith("序号为\"B1\"的人员已存在", persons.AddNew(new List<string> { "B1", "B1" }));
            Assert.Equal(0, persons.GetPersonTotal());
        }

        [Fact]
        public void Prize_AddEditAndCurrentBatch()
        {
            PrizeInfo current = AddPrize("一等奖", 5, 2);
            Assert.Equal("一等奖", current.PrizeItem);
            // Five places at two per round split into rounds of 2, 2 and 1, starting at round 0.
            Assert.Equal(new List<int> { 2, 2, 1 }, current.BatchItems);
            Assert.Equal(0, current.BatchIndex);

            current.PrizeName = "冰箱";
            // An empty result means the change was saved.
            Assert.Equal(string.Empty, new Prize().Modify(current));

            Assert.Equal("冰箱", new Prize().GetTopNoDrawed(0).PrizeName);
        }

        [Fact]
        public void Prize_RefusesCountsThatBreakTheRules()
        {
            Prize prize = new Prize();
            PrizeInfo info = new PrizeInfo { PrizeItem = "A", PrizeName = "B", PrizeCount = 2, PerCount = 3, GroupName = "" };
            // Three per round is more than the two places in total.
            Assert.Contains("每一轮的抽奖数不能大于其总的数量", prize.AddNew(new List<PrizeInfo> { info }));
            info.PrizeCount = 0;
            Assert.Contains("的数量不能小于 1", prize.AddNew(new List<PrizeInfo> { info }));
            // Neither of the refused prizes was stored.
            Assert.False(prize.IsExists());
        }

        [Fact]
        public void Prize_CurrentBatchFollowsSavedWinnersAndMovesToNextPrize()
        {
            AddPersons(10);
            PrizeInfo first = AddPrize("一等奖", 3, 2);
            AddPrize("二等奖", 1, 1);

            // Two winners fill round 0 of a prize with three places at two per round.
            new Persons().SaveWinners(first, Persons("P001", "P002"));
            PrizeInfo current = new Prize().GetTopNoDrawed(0);
            Assert.Equal("一等奖", current.PrizeItem);
            // With round 0 saved, the current round is 1 and holds the single remaining place (3 -
            // 2).
            Assert.Equal(1, current.BatchIndex);
            Assert.Equal(1, current.CurrentBatchCount);

            // Saving the last place of the first prize leaves that prize fully drawn.
            new Persons().SaveWinners(current, Persons("P003"));
            Assert.Equal("二等奖", new Prize().GetTopNoDrawed(0).PrizeItem);
            // A chosen prize that is already drawn gives way to the next one.
            Assert.Equal("二等奖", new Prize().GetTopNoDrawed(first.ID).PrizeItem);
        }

        [Fact]
        public void Pool_UnregisteredTakesOnlyTheFirstThirtyLessWinners()
        {
            AddPersons(35);
            Persons persons = new Persons();
            // Without registration, only the first 30 numbers (P001 to P030) out of 35 make up the
            // pool.
            List<PersonInfo> pool = persons.GetTopNoWinnerList(new PrivacyInfo(), string.Empty);
            Assert.Equal(30, pool.Count);
            Assert.Equal("P030", pool.Last().PersonNo);

            PrizeInfo prize = AddPrize("一等奖", 5, 5);
            persons.SaveWinners(prize, Persons("P001", "P002", "P003"));

            pool = persons.GetTopNoWinnerList(new PrivacyInfo(), string.Empty);
            // Three winners leave 27 people, and the pool is not topped up from P031 onward, so
            // P030 is still its last entry.
            Assert.Equal(27, pool.Count);
            Assert.DoesNotContain(pool, p => p.PersonNo == "P001");
            Assert.Equal("P030", pool.Last().PersonNo);
        }

        [Fact]
        public void Pool_IsEmptyOnceThirtyHaveWon()
        {
            AddPersons(40);
            PrizeInfo prize = AddPrize("一等奖", 30, 30);
            // Every one of the first thirty wins, so nobody is left to draw even though ten people
            // have never won.
            new Persons().SaveWinners(prize, Enumerable.Range(1, 30).Select(i => new PersonInfo("P" + i.ToString("000"))).ToList());

            Assert.Empty(new Persons().GetTopNoWinnerList(new PrivacyInfo(), string.Empty));
        }

        [Fact]
        public void Pool_FiltersGroupAndMasksNumbers()
        {
            AddPersons(3, "A");
            AddPersons(3, "B");
            // Masking starts at zero-based position 1 and covers two characters, so B001 shows as
            // B##1.
            PrivacyInfo privacy = new PrivacyInfo { Enabled = true, StartPosition = 1, Counts = 2, PrivacyChar = '#' };

            // Only group B is asked for, so none of the A numbers appear.
            List<PersonInfo> pool = new Persons().GetTopNoWinnerList(privacy, "B");

            Assert.Equal(new[] { "B001", "B002", "B003" }, pool.Select(p => p.PersonNo));
            Assert.Equal("B##1", pool[0].PrivacyNo);
        }

        [Fact]
        public void Winners_SaveThenCancelGivesPersonsBack()
        {
            AddPersons(5);
            PrizeInfo prize = AddPrize("一等奖", 2, 2);
            Persons persons = new Persons();

            Assert.True(persons.SaveWinners(prize, Persons("P004", "P002")));
            Assert.Equal(2, persons.GetWinnerTotal());
            // Winners come back in the order they were saved, not sorted by number.
            Assert.Equal(new List<string> { "P004", "P002" }, persons.GetWinners(prize.ID));
            Assert.Equal(3, persons.GetNoWinnerTotal());

            // Cancelling the prize's winners frees both people and rewinds the prize to its first
            // round.
            persons.CancelWinners(prize.ID, 0);

            Assert.Equal(0, persons.GetWinnerTotal());
            Assert.Equal(5, persons.GetNoWinnerTotal());
            Assert.Equal(0, new Prize().GetTopNoDrawed(0).BatchIndex);
        }

        [Fact]
        public void Winners_ReceiveAndAbstain()
        {
            AddPersons(3);
            PrizeInfo prize = AddPrize("一等奖", 2, 2);
            Persons persons = new Persons();
            persons.SaveWinners(prize, Persons("P001", "P002"));
            // The filters are passed as they stand. With the last argument false both winners of
            // the prize are listed, and their row IDs feed the receive and abstain calls.
            DataTable winners = persons.GetWinners("全部", "全部", "全部", string.Empty, false);
            List<int> ids = winners.Rows.Cast<DataRow>().Select(r => int.Parse(r["ID"].ToString())).ToList();

            // Marks the first winner as having received the prize; with the last argument true,
            // the list then holds that one row.
            persons.ReceivePrize(ids.Take(1).ToList(), true);
            Assert.Single(persons.GetWinners("全部", "全部", "全部", string.Empty, true).Rows);

            // Abstaining takes that row out of the list again.
            persons.AbstainPrize(ids.Take(1).ToList(), true);
            Assert.Empty(persons.GetWinners("全部", "全部", "全部", string.Empty, true).Rows);
            // The abstained place is drawn again.
            Assert.Equal(1, new Prize().GetTopNoDrawed(0).DrawedCount);
        }

        [Fact]
        public void WinLog_SavesOneRowPerRoundAndDeletes()
        {
            // No people are seeded, because the log stores the numbers as text and needs no
            // Persons rows.
            PrizeInfo prize = AddPrize("一等奖", 2, 2);

            new WinLog().SaveWinLog(prize, Persons("P001", "P002"));

            DataTable log = DB.GetTable("SELECT * FROM tbResult");
            Assert.Single(log.Rows);
            // One round gives one row: the numbers joined by commas, the count as text, and the
            // item followed by the prize name in brackets.
            Assert.Equal("P001,P002", log.Rows[0]["PersonNo"].ToString());
            Assert.Equal("2", log.Rows[0]["WinCount"].ToString());
            Assert.Equal("一等奖(一等奖奖品)", log.Rows[0]["PrizeFullName"].ToString());

            // Removes the newest log row, which here is the only one.
            Assert.True(WinLog.DeleteTop());
            Assert.Equal(0, DB.ExecuteScalarInt("SELECT COUNT(*) FROM tbResult"));
        }

        [Fact]
        public void Users_SaveAndReadPasswords()
        {
            Users users = new Users();
            // A fresh database holds an empty admin password.
            Assert.Equal(string.Empty, users.GetInfo().AdminPwd);

            // Saves the admin password, turns the user password on and sets it.
            users.SaveLoginPassword("admin", true, "user");

            UserInfo info = users.GetInfo();
            Assert.Equal("admin", info.AdminPwd);
            Assert.True(info.UserPwdEnabled);
            // Each password maps to its own kind of user, and an unknown password gives None.
            Assert.Equal(UserType.Amdin, users.GetPurview("admin"));
            Assert.Equal(UserType.User, users.GetPurview("user"));
            Assert.Equal(UserType.None, users.GetPurview("other"));
            // An empty result means the database can be written to.
            Assert.Equal(string.Empty, users.EnableWriteDB());
        }

        [Fact]
        public void Settings_FileRoundTrip()
        {
            XmlHelper.FileName = PageConstants.CONFIG_PATH;
            // Removing the settings file makes LoadConfigInfo start from defaults and write a new
            // file.
            System.IO.File.Delete(XmlHelper.GetFilePath());
            // Config is static and shared by the whole program, so it is replaced to drop any
            // values left by earlier tests.
            MainConfigs.Config = new ConfigInfo();
            new MainConfigs().LoadConfigInfo();
            Assert.True(System.IO.File.Exists(XmlHelper.GetFilePath()));

            MainConfigs.Config.IsFirstRunApp = false;
            MainConfigs.Config.IsPhotoDraw = true;
            MainConfigs.Config.PhotoInfo.Width = 200;
            MainConfigs.Config.DrawingBgFile = @"images\bgs\a.jpg";
            // All three save calls are made so that every value changed above is written to the
            // file.
            MainConfigs.SaveConfigInfo();
            MainConfigs.SavePhotoInfo();
            MainConfigs.SaveBaseConfigInfo();

            // A fresh ConfigInfo proves that the values come from the file and not from memory.
            MainConfigs.Config = new ConfigInfo();
            new MainConfigs().LoadConfigInfo();
            Assert.False(MainConfigs.Config.IsFirstRunApp);
            Assert.True(MainConfigs.Config.IsPhotoDraw);
            Assert.Equal(200, MainConfigs.Config.PhotoInfo.Width);
            Assert.Equal(@"images\bgs\a.jpg", MainConfigs.Config.DrawingBgFile);
        }
    }
}

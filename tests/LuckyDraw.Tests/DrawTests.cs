/*
 * Drives whole draw rounds through the main window's start/stop button on a fresh database, then
 * reads the results straight from the Winners, Persons, Prizes and tbResult tables. Each round is
 * one click to start and one to stop, with the message loop pumped in between so the window's
 * handlers run. The tests check how rounds step through a prize's batches and move on to the next
 * prize. They also check the first-thirty pool limit, the per-group limit, fixed winners, and how
 * cancelling gives people back.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using Xunit;

namespace LuckyDraw.Tests
{
    /// <summary>
    /// Rounds drawn through the main window's own start/stop button and its JumpPanel.
    /// </summary>
    public class DrawTests
    {
        /// <summary>
        /// Resets both the database and the static settings, then turns the win log on so that each
        /// stopped round writes a tbResult row.
        /// </summary>
        public DrawTests()
        {
            TestDb.Reset();
            MainConfigs.Config = new ConfigInfo();
            MainConfigs.Config.WinLogger = true;
        }

        private static void DrawRound(frmMain form)
        {
            // button1 starts a round on the first click and stops it on the second.
            Button button = (Button)MainWindowTests.Find(form, "button1");
            button.PerformClick();
            Application.DoEvents();
            // While a round runs, the button shows the stop caption; a failure here means the
            // first click did not start a round.
            Assert.Equal("停止", button.Text);
            button.PerformClick();
            Application.DoEvents();
        }

        private static List<string> Winners(string prizeItem)
        {
            // Lists the numbers won for one prize item in the order they were saved, following
            // Winners to Persons and to Prizes.
            return DB.GetTable("SELECT Persons.PersonNo FROM Winners INNER JOIN Persons ON Winners.PersonID=Persons.ID INNER JOIN Prizes ON Winners.PrizeID=Prizes.ID WHERE PrizeItem='" + prizeItem + "' ORDER BY Winners.ID")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToList();
        }

        [Fact]
        public void Round_SavesTheBatchOfWinnersAndShowsTheCounts()
        {
            DataLayerTests.AddPersons(6);
            DataLayerTests.AddPrize("一等奖", 3, 2);

            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                DrawRound(form);

                List<string> winners = Winners("一等奖");
                Assert.Equal(2, winners.Count);
                // Two distinct numbers show that nobody is drawn twice in one round.
                Assert.Equal(2, winners.Distinct().Count());
                Assert.Equal("已经抽取：2", MainWindowTests.Find(form, "label4").Text);
                Assert.Equal("开始", MainWindowTests.Find(form, "button1").Text);
                // The win log was on, so the round left exactly one log row.
                Assert.Equal(1, DB.ExecuteScalarInt("SELECT COUNT(*) FROM tbResult"));
            }
        }

        [Fact]
        public void Rounds_GoThroughTheBatchesThenTheNextPrize()
        {
            DataLayerTests.AddPersons(10);
            DataLayerTests.AddPrize("一等奖", 3, 2);
            DataLayerTests.AddPrize("二等奖", 1, 1);

            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                // Three rounds: 2 places, then the last place of the first prize, then the single
                // place of the second prize.
                DrawRound(form);
                DrawRound(form);
                DrawRound(form);
            }

            Assert.Equal(3, Winners("一等奖").Count);
            Assert.Single(Winners("二等奖"));
            // The first prize's winners carry their round number: the first two come from round 0
            // and the third from round 1.
            Assert.Equal(new[] { "0", "0", "1" }, DB.GetTable("SELECT BatchOrder FROM Winners WHERE PrizeID=1 ORDER BY ID").Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()));
            // Four winners across both prizes, all of them different people.
            Assert.Equal(4, Winners("一等奖").Concat(Winners("二等奖")).Distinct().Count());
        }

        [Fact]
        public void Round_NeverDrawsBeyondTheUnregisteredFirstThirty()
        {
            DataLayerTests.AddPersons(40);
            // Two rounds of 20 would give 40, but the pool only holds the first thirty, so the
            // second round gets 10.
            DataLayerTests.AddPrize("一等奖", 40, 20);

            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                DrawRound(form);
                DrawRound(form);
            }

            List<string> winners = Winners("一等奖");
            Assert.Equal(30, winners.Count);
            // Every winner sorts at or before P030 by ordinal comparison.
            Assert.All(winners, w => Assert.True(string.CompareOrdinal(w, "P030") <= 0));
        }

        [Fact]
        public void CancelledRound_GivesItsPersonsBackToThePool()
        {
            DataLayerTests.AddPersons(4);
            DataLayerTests.AddPrize("一等奖", 2, 2);

            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                DrawRound(form);
                // Cancels the winners of prize 1, the only prize on this fresh database, then
                // reloads the window's prize and pool.
                new Persons().CancelWinners(1, 0);
                Assert.True(form.LoadPrizeAndPersons());
            }

            Assert.Equal(4, new Persons().GetNoWinnerTotal());
            Assert.Equal(0, new Prize().GetTopNoDrawed(0).DrawedCount);
        }

        [Fact]
        public void PerGroup_DrawsOnePersonOfEachGroup()
        {
            DataLayerTests.AddPersons(3, "A");
            DataLayerTests.AddPersons(3, "B");
            PrizeInfo prize = DataLayerTests.AddPrize("一等奖", 2, 2);
            // One winner per group, with two groups, gives one A and one B in the single round of
            // two.
            prize.PerGroupWinCount = 1;
            new Prize().Modify(prize);

            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                DrawRound(form);
            }

            List<string> winners = Winners("一等奖");
            Assert.Single(winners, w => w.StartsWith("A"));
            Assert.Single(winners, w => w.StartsWith("B"));
        }

        [Fact]
        public void FixedWinner_IsDrawnFirst()
        {
            DataLayerTests.AddPersons(10);
            PrizeInfo prize = DataLayerTests.AddPrize("一等奖", 1, 1);
            // The test relies on person 7 being P007, because the fresh database numbers people in
            // the order AddPersons saved them.
            DB.ExecuteSql("INSERT INTO FixWinners(PrizeID,PersonID) VALUES(" + prize.ID + ",7)");

            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                DrawRound(form);
            }

            Assert.Equal(new List<string> { "P007" }, Winners("一等奖"));
        }
    }
}

/*
 * Checks the program's supporting pieces against a fresh database and default configuration for
 * each test. Covered are the spreadsheet writer and reader, the winners file written after a
 * round, prize draw order and extra counts, the preset and blacklist lists, winner list filters,
 * the saved window layout, guest registration, the input combo box and the prize win-way grid.
 * Several tests use helpers from DataLayerTests and MainWindowTests to add prizes and persons and
 * to open or search the main window.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using LuckyDraw.XlsReader;
using org.in2bits.MyXls;
using Xunit;

namespace LuckyDraw.Tests
{
    /// <summary>
    /// Rules of the other parts the jobs rest on: spreadsheets, the after-round export, the prize
    /// order, preset and fixed-position lists, the winner list filters and the saved layout.
    /// </summary>
    public class PartsTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor runs before every test.
        /// It rebuilds the database and the global configuration, so no test sees another test's
        /// prizes, winners or settings.
        /// </summary>
        public PartsTests()
        {
            TestDb.Reset();
            MainConfigs.Config = new ConfigInfo();
        }

        /// <summary>
        /// Builds people that carry only a person number, which is all that SaveWinners and the
        /// export need in these tests.
        /// </summary>
        private static List<PersonInfo> Persons(params string[] numbers)
        {
            return numbers.Select(n => new PersonInfo(n)).ToList();
        }

        [Fact]
        public void Spreadsheet_WrittenAsTheExportDoesIsReadBackByTheImport()
        {
            // The fixed temp file name is reused across runs.
            string file = Path.Combine(Path.GetTempPath(), "persons-test.xls");
            XlsDocument xls = new XlsDocument();
            Worksheet sheet = xls.Workbook.Worksheets.Add("Sheet1");
            // MyXls cells are 1-based, so row 1 holds the two header titles and rows 2 and 3 hold
            // the data.
            sheet.Cells.Add(1, 1, "姓名");
            sheet.Cells.Add(1, 2, "备注");
            sheet.Cells.Add(2, 1, "A01");
            sheet.Cells.Add(2, 2, "r1");
            sheet.Cells.Add(3, 1, "A02");
            xls.FileName = file;
            xls.Save(true);

            MainReader reader = new MainReader(file);
            // Reads sheet index 0. FirstRowAsColumnTitle then turns the header row into column
            // names, which leaves two data rows.
            DataTable table = reader.ImportData(0);
            reader.FirstRowAsColumnTitle(table);

            Assert.Equal("姓名", table.Columns[0].ColumnName);
            Assert.Equal(new[] { "A01", "A02" }, table.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            // Row "A02" has no second cell, so only the first row's remark is checked.
            Assert.Equal("r1", table.Rows[0][1].ToString());
        }

        [Fact]
        public void AfterRound_ExportsTheWinnersFileAndSkipsTheLogWhenOff()
        {
            string folder = Path.Combine(Path.GetTempPath(), "winners-export-test");
            // Removing the folder first means the file read below can only have come from this
            // run's export.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            MainConfigs.Config.WinLogger = false;
            MainConfigs.Config.ExportInfo.Enabled = true;
            MainConfigs.Config.ExportInfo.FilePath = folder;
            PrizeInfo prize = DataLayerTests.AddPrize("一等奖", 2, 2);

            new WinnerResultPro(prize, Persons("A01", "A02")).Export();

            string[] lines = File.ReadAllLines(Path.Combine(folder, "01-[一等奖][00]"));
            Assert.Contains("抽奖等级：一等奖(一等奖奖品)", lines);
            // The winner numbers are expected as the file's last two lines, in the order they were
            // passed.
            Assert.Equal(new[] { "A01", "A02" }, lines.Skip(lines.Length - 2));
            Assert.Equal(0, DB.ExecuteScalarInt("SELECT COUNT(*) FROM tbResult"));
        }

        [Fact]
        public void PrizeOrder_MovesAndGoesToTop()
        {
            int first = DataLayerTests.AddPrize("一等奖", 1, 1).ID;
            DataLayerTests.AddPrize("二等奖", 1, 1);
            DataLayerTests.AddPrize("三等奖", 1, 1);
            Prize prize = new Prize();

            // Moving the first prize down (false) puts the second prize at the top of the undrawn
            // order.
            prize.MoveDrawOrder(first, false);
            Assert.Equal("二等奖", prize.GetTopNoDrawed(0).PrizeItem);
            // The argument 3 is taken as the ID of the third prize added. The expected order 三, 一,
            // 二 shows that the prize sent to the top pushes the others down while keeping their
            // relative order.
            prize.DrawOrderToTop(3);
            Assert.Equal(new[] { "三等奖", "一等奖", "二等奖" }, prize.GetList().Rows.Cast<DataRow>().Select(r => r["PrizeItem"].ToString()));
        }

        [Fact]
        public void PrizeCount_AddedToADrawnPrizeOpensItAgainAndDeleteCancelsItsWinners()
        {
            DataLayerTests.AddPersons(5);
            PrizeInfo prize = DataLayerTests.AddPrize("一等奖", 1, 1);
            new Persons().SaveWinners(prize, Persons("P001"));
            // The prize had a count of 1 and now has one winner, so no undrawn prize is left.
            Assert.Null(new Prize().GetTopNoDrawed(0));

            // Adding 2 to a fully drawn prize makes it undrawn again. It shows 2 remaining places
            // (count minus drawn) in round index 1 rather than 0.
            new Prize().AddPrize(prize.ID, 2);
            PrizeInfo current = new Prize().GetTopNoDrawed(0);
            Assert.Equal(2, current.PrizeCount - current.DrawedCount);
            Assert.Equal(1, current.BatchIndex);

            // Deleting the prize is expected to remove its saved winner too, so the winner total
            // drops to 0.
            Assert.True(new Prize().Delete(new List<int> { prize.ID }));
            Assert.Equal(0, new Persons().GetWinnerTotal());
        }

        [Fact]
        public void PresetAndFixedPositionLists_ListFilterAndDelete()
        {
            DataLayerTests.AddPersons(4);
            PrizeInfo prize = DataLayerTests.AddPrize("一等奖", 2, 1);
            FixWinners fixWinners = new FixWinners();
            // Person IDs 2 and 3 are preset for the prize, giving two rows. The keyword "P003"
            // narrows the list to one.
            fixWinners.AddNew(prize.ID, new List<int> { 2, 3 });

            DataTable items = fixWinners.GetItems("P003", string.Empty);
            Assert.Single(items.Rows);
            Assert.Equal("一等奖", items.Rows[0][Constant.COL_PRIZE_NAME].ToString());
            fixWinners.Delete(new List<int> { int.Parse(items.Rows[0]["ID"].ToString()) });
            // After one preset row is deleted, listing with no keyword and the COL_ID2 argument
            // leaves a single row.
            Assert.Single(fixWinners.GetItems(string.Empty, Constant.COL_ID2).Rows);

            Blackers blackers = new Blackers();
            blackers.AddNew(prize.ID, new List<int> { 4 });
            // One blacklist row comes from the prize (person 4) and one from AddBlack on person 1.
            // Their sort values are expected as "0" and "1".
            new Persons().AddBlack("1");
            Assert.True(Blackers.ExistBlack());
            Assert.Equal(new[] { "0", "1" }, blackers.GetItems().Rows.Cast<DataRow>().Select(r => r["sort"].ToString()));
            // The blacklisted person is out of the draw pool.
            Assert.DoesNotContain(new Persons().GetTopNoWinnerList(new PrivacyInfo(), string.Empty), p => p.PersonNo == "P001");

            // Deleting by prize ID is expected to leave no blacklist entries at all, so ExistBlack
            // turns false.
            blackers.DeleteByPrizeIDList(new List<int> { prize.ID });
            Assert.False(Blackers.ExistBlack());
        }

        [Fact]
        public void WinnerList_FiltersByPrizeRoundKeywordAndReceived()
        {
            DataLayerTests.AddPersons(6);
            PrizeInfo first = DataLayerTests.AddPrize("一等奖", 2, 1);
            PrizeInfo second = DataLayerTests.AddPrize("二等奖", 1, 1);
            Persons persons = new Persons();
            persons.SaveWinners(first, Persons("P001"));
            persons.SaveWinners(second, Persons("P003"));
            // The second prize's winner was saved last, so it is the last win prize.
            Assert.Equal("二等奖", new Prize().GetLastWinPrize().PrizeItem);
            // Raising BatchIndex makes P002 a winner of the first prize's second round (index 1).
            first.BatchIndex = 1;
            persons.SaveWinners(first, Persons("P002"));

            // The "全部" arguments act as no filter. Over all rounds the first prize has two
            // winners, and round "1" has only P002.
            Assert.Equal(2, persons.GetWinners("一等奖", "全部", "全部", string.Empty, false).Rows.Count);
            Assert.Single(persons.GetWinners("一等奖", "全部", "1", string.Empty, false).Rows);
            Assert.Equal(new[] { "0", "1" }, new Prize().GetBatchs("一等奖", "全部").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            // The keyword "003" matches P003's number.
            Assert.Equal("P003", persons.GetWinners("全部", "全部", "全部", "003", false).Rows[0]["PersonNo"].ToString());
            // No winner has been marked as received, so filtering on received returns nothing.
            Assert.Empty(persons.GetWinners("全部", "全部", "全部", string.Empty, true).Rows);
        }

        [Fact]
        public void Layout_SavedJumpPanelComesBackOnTheNextLoad()
        {
            using (frmMain form = MainWindowTests.OpenMainWindow())
            {
                JumpPanel panel = (JumpPanel)MainWindowTests.Find(form, "jumpPanel");
                // These values are saved by the toolbar button. They are then overwritten and
                // expected to come back from ReloadConifig.
                panel.Location = new Point(123, 77);
                panel.MaxFontSize = 40F;
                ((System.Windows.Forms.ToolStrip)MainWindowTests.Find(form, "toolStrip")).Items["toolStripButton1"].PerformClick();

                panel.Location = new Point(5, 5);
                panel.MaxFontSize = 10F;
                form.ReloadConifig();

                Assert.Equal(new Point(123, 77), panel.Location);
                Assert.Equal(40F, panel.MaxFontSize);

                // The other layout version reads a label back from where it saves it.
                System.Windows.Forms.Control label = MainWindowTests.Find(form, "label4");
                label.Text = "布局";
                // LayoutCtrls writes and reads the label text separately from the toolbar save
                // path, so clearing the text in between shows the read restores it.
                new LayoutCtrls().SaveContrlConfig(form);
                label.Text = string.Empty;
                new LayoutCtrls().ReadContrlConfig(form);
                Assert.Equal("布局", label.Text);
            }
        }

        [Fact]
        public void Guest_RegisteredWithAPrizeOwnsTheWinAndIsFoundByAFormula()
        {
            PrizeInfo prize = DataLayerTests.AddPrize("一等奖", 1, 1);
            // A limit of 1 lets this single guest registration be accepted with an OK result.
            MainConfigs.Config.GuestConfig.MaxDrawCount = 1;
            using (frmMain main = MainWindowTests.OpenMainWindow())
            using (frmGuest form = new frmGuest(prize))
            {
                form.Show();
                form.Controls.Find("txtRealName", true)[0].Text = "张三";
                form.Controls.Find("txtMobile", true)[0].Text = "13800000000";
                ((System.Windows.Forms.Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
                Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
            }
            // The GuestWinner row is expected to point at the guest row just created.
            Assert.Equal(DB.ExecuteScalarInt("SELECT ID FROM t_Guests"), DB.ExecuteScalarInt("SELECT GuestID FROM GuestWinner"));

            // A keyword search with only the open formulas as its guest conditions.
            DB.ExecuteSql("INSERT INTO Formula (FormulaText, IsOpen) VALUES ('WinOrder >= 0', 1)");
            // AddWay 1 is the setting under which the open formula rows act as the guest
            // conditions. The formula "WinOrder >= 0" lets the guest through, and "张" matches the
            // registered name.
            MainConfigs.Config.GuestConfig.AddWay = 1;
            Assert.Equal(1, new GuestWinner().GetWinners("一等奖", "一等奖奖品", "张").Rows.Count);
        }

        [Fact]
        public void InputComboBox_AddsSelectsAndDeletesItems()
        {
            using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
            {
                CustomCtrl.ComInputComboBox box = new CustomCtrl.ComInputComboBox();
                form.Controls.Add(box);
                form.Show();
                System.Windows.Forms.Button add = (System.Windows.Forms.Button)box.Controls.Find("btnAdd", true)[0];
                System.Windows.Forms.Button delete = (System.Windows.Forms.Button)box.Controls.Find("btnDel", true)[0];

                // Added with no table bound yet, the item is shown.
                box.cboBox.Text = "甲";
                // With no table bound, the typed text becomes the only item and the selected text.
                add.PerformClick();
                Assert.Single(box.cboBox.Items);
                Assert.Equal("甲", box.SelectedText);

                DataTable empty = new DataTable();
                empty.Columns.Add("Value");
                empty.Columns.Add("Text");
                box.SetBaseData(empty);
                // Binding a table with no rows leaves nothing selected (-1).
                Assert.Equal(-1, box.SelectedIndex);

                DataTable table = empty.Clone();
                table.Rows.Add("1", "甲");
                table.Rows.Add("2", "乙");
                table.Rows.Add("3", "丙");
                table.AcceptChanges();
                box.SetBaseData(table);
                // Value "2" is the second row, so index 1 is selected.
                box.SetItemValue("2", null);
                Assert.Equal(1, box.SelectedIndex);

                // Deleting the first item keeps the others, and a later delete takes the item shown.
                box.SelectedIndex = 0;
                // Deleting index 0 removes 甲 and leaves 乙 and 丙.
                delete.PerformClick();
                Assert.Equal(2, box.cboBox.Items.Count);
                box.SelectedIndex = 1;
                // Calling Delete directly with index 1 selected removes 丙, so only 乙 is left in
                // the table.
                box.Delete(null, null);
                Assert.Equal(new[] { "乙" }, table.Select().Select(r => r["Text"].ToString()));
            }
        }

        [Fact]
        public void WinWay_ChosenByItsNameIsKeptAsItsNumber()
        {
            DataLayerTests.AddPrize("一等奖", 1, 1);
            DataLayerTests.AddPrize("二等奖", 1, 1);
            using (frmPrizeWinWay form = new frmPrizeWinWay())
            {
                form.Show();
                System.Windows.Forms.Application.DoEvents();
                System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)form.Controls.Find("dgvPrize", true)[0];
                System.Windows.Forms.DataGridViewCell cell = grid.Rows[0].Cells["colWinWay"];
                // A new prize's WinWay is shown as "无" before any edit.
                Assert.Equal("无", cell.FormattedValue);

                grid.CurrentCell = cell;
                grid.BeginEdit(false);
                ((System.Windows.Forms.ComboBox)grid.EditingControl).SelectedIndex = 1;
                // Marking the cell dirty commits the combo box choice, so EndEdit writes it back.
                // The underlying column then holds the number 1, while the cell shows the matching
                // name.
                grid.NotifyCurrentCellDirty(true);
                Assert.True(grid.EndEdit());
                Assert.Equal(1, ((DataTable)grid.DataSource).Rows[0]["WinWay"]);
                Assert.Equal("短键优先", cell.FormattedValue);

                // Opening another cell's list starts on that cell's own value, so ending the edit keeps it.
                grid.Rows[0].Cells["colWinKey"].Value = "A";
                // The loop checks the second row's WinWay cell and both rows' WinKey cells. Each
                // edit must open on the cell's current text and end without changing it.
                foreach (System.Windows.Forms.DataGridViewCell other in new[] { grid.Rows[1].Cells["colWinWay"], grid.Rows[0].Cells["colWinKey"], grid.Rows[1].Cells["colWinKey"] })
                {
                    object before = other.FormattedValue;
                    grid.CurrentCell = other;
                    grid.BeginEdit(false);
                    Assert.Equal(before, grid.EditingControl.Text);
                    grid.NotifyCurrentCellDirty(true);
                    Assert.True(grid.EndEdit());
                    Assert.Equal(before, other.FormattedValue);
                }
            }
        }
    }
}

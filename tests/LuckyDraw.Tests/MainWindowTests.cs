using System.Windows.Forms;
using LuckyDraw.Bll;
using LuckyDraw.Model;
using Xunit;

namespace LuckyDraw.Tests
{
    /// <summary>
    /// The main window as Program builds it, shown on a fresh data.db.
    /// </summary>
    public class MainWindowTests
    {
        public MainWindowTests()
        {
            TestDb.Reset();
            MainConfigs.Config = new ConfigInfo();
        }

        internal static frmMain OpenMainWindow()
        {
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void Start_ShowsTheCurrentPrizeAndItsCounts()
        {
            DataLayerTests.AddPrize("一等奖", 3, 2);

            using (frmMain form = OpenMainWindow())
            {
                Assert.Equal("一等奖", Find(form, "label1").Text);
                Assert.Equal("一等奖奖品", Find(form, "label2").Text);
                Assert.Equal("奖品总数：3", Find(form, "label3").Text);
                Assert.Equal("剩余数量：3", Find(form, "label5").Text);
                Assert.Equal("开始", Find(form, "button1").Text);
            }
        }
    }
}

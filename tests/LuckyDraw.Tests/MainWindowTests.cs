/*
 * Opens the real main window on a fresh database and checks what it shows and what it keeps
 * between runs: the labels for the current prize, the window position, the auto-hide menu setting
 * and the menu captions. Two helpers, OpenMainWindow and Find, are shared with the draw and
 * picture tests. Private members are reached by reflection where the window offers no public
 * handle.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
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

        /// <summary>
        /// Shows the window and pumps pending messages once, so its load handlers have run before
        /// any check.
        /// </summary>
        internal static frmMain OpenMainWindow()
        {
            frmMain form = new frmMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        internal static Control Find(Form form, string name)
        {
            // Searches child controls at every depth, and throws if no control has that name.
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
                // Three places in total and none drawn, so the remaining count is also 3.
                Assert.Equal("奖品总数：3", Find(form, "label3").Text);
                Assert.Equal("剩余数量：3", Find(form, "label5").Text);
                Assert.Equal("开始", Find(form, "button1").Text);
            }
        }

        [Fact]
        public void Window_OpensCentredFirstThenWhereItWasLeft()
        {
            XmlHelper.FileName = PageConstants.CONFIG_PATH;
            // With no settings file, the window has no saved position.
            File.Delete(XmlHelper.GetFilePath());
            using (frmMain form = OpenMainWindow())
            {
                Rectangle area = Screen.PrimaryScreen.WorkingArea;
                // Expects a 1024 x 700 window centred in the working area; for example, a 1920 x
                // 1040 area gives (448, 170).
                Assert.Equal(new Point((area.Width - 1024) / 2, (area.Height - 700) / 2), form.Location);
                form.Location = new Point(40, 60);
                // Closing the window stores its position, which the next window reads back.
                form.Close();
            }
            using (frmMain form = OpenMainWindow())
            {
                Assert.Equal(new Point(40, 60), form.Location);
                form.Close();
            }
        }

        private static ToolStripItem AutoHideMenuItem(frmMain form)
        {
            // The auto-hide menu item is a private field of frmMain, so it is read by reflection.
            return (ToolStripItem)typeof(frmMain).GetField("menuItem15", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void AutoHideMenu_TurnedOffAfterARestartKeepsTheMenuShown()
        {
            using (frmMain form = OpenMainWindow())
            {
                // Turns auto-hide on, and closing the window keeps that setting for the next
                // window.
                AutoHideMenuItem(form).PerformClick();
                form.Close();
            }
            using (frmMain form = OpenMainWindow())
            {
                MenuStrip menu = (MenuStrip)Find(form, "menuStrip");
                Assert.False(menu.Visible);
                // Saving the options applies the menu settings again.
                form.ShowFormMenu(MainConfigs.Config.MainMenuAutoHide, true);
                // Turns auto-hide off again.
                AutoHideMenuItem(form).PerformClick();
                // A mouse move to (300, 300) is sent through the protected OnMouseMove so the form
                // reacts as if the pointer had moved there. With auto-hide off, the menu must stay
                // shown.
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { new MouseEventArgs(MouseButtons.None, 0, 300, 300, 0) });
                Assert.True(menu.Visible);
                form.Close();
            }
        }

        [Fact]
        public void MenuCaptions_ClaimNoLetterOfAShortKey()
        {
            using (frmMain form = OpenMainWindow())
            {
                ShortKey keys = MainConfigs.Config.ShortKey;
                // Reads the Keys value of every ShortKey property.
                Keys[] shortKeys = typeof(ShortKey).GetProperties().Select(p => (Keys)p.GetValue(keys)).ToArray();
                foreach (ToolStripItem item in ((MenuStrip)Find(form, "menuStrip")).Items)
                {
                    int mnemonic = item.Text.IndexOf('&');
                    if (mnemonic >= 0)
                    {
                        // The upper-cased letter after '&' has the same value as its Keys member,
                        // for example 'F' and Keys.F, so a match means a top-level menu letter
                        // collides with a shortcut.
                        Assert.DoesNotContain((Keys)char.ToUpper(item.Text[mnemonic + 1]), shortKeys);
                    }
                }
            }
        }
    }
}

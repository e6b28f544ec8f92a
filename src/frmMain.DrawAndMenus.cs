/*
 * Runs the main form's draw cycle and its menu commands. One button switches between DrawStart and
 * DrawStop. DrawStart loads the prize and persons and starts the rolling panel; DrawStop stops it,
 * shows the prize info and can run a countdown timer before the button comes back.
 * LoadCurrentPrize either keeps the current prize or fetches the next undrawn one, then checks its
 * batches, fixed winners and group winners. These steps share currentPrize,
 * Prize.ReloadCurrentPrize, timerCount and the enabled state and text of button1 and menuStrip.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LuckyDraw.Bll;

using LuckyDraw.Bll.Player;
using LuckyDraw.Model;

namespace LuckyDraw
{
    /// <summary>
    /// 程序主窗体
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// 加载抽奖信息
        /// </summary>
        /// <returns></returns>
        private bool LoadCurrentPrize()
        {
            // The winners shown are cleared before every load, including the early return that
            // reuses the current prize.
            jumpPanel.ClearWinner();
            // Reuse the prize already loaded, skipping the reload, while the reload flag is clear
            // and it still has batches left to draw, e.g. BatchIndex 3 of 5 batch items.
            if (!Prize.ReloadCurrentPrize && currentPrize != null && currentPrize.BatchIndex < currentPrize.BatchItems.Count)
            {
                this.ShowPrizeInfo();
                return true;
            }

            // The prize object picks an undrawn prize based on currentIndex. A null result leads
            // to one of three failure messages below, and each of them returns false.
            currentPrize = prize.GetTopNoDrawed(currentIndex);
            if (currentPrize == null)
            {
                if (!prize.IsExists())
                {
                    MessageBox.Show("奖品信息加载异常！");
                    // With no prize data, open the prize settings as if their menu item had been
                    // clicked.
                    mnuItem_Click(menuPrize, null);
                    return false;
                }
                // A non-empty ErrorInfo from the prize object is shown to the user as it is,
                // without the screen being cleared.
                if (!string.Empty.Equals(prize.ErrorInfo))
                {
                    MessageBox.Show(prize.ErrorInfo);
                    return false;
                }
                this.ClearScreen(false, false);
                MessageBox.Show("奖品信息加载异常！");
                return false;
            }
            // Every prize already drawn (PrizeCount equal to DrawedCount) stops the load.
            if (currentPrize.PrizeCount == currentPrize.DrawedCount)
            {
                MessageBox.Show("你的数据文件没有权限访问，请找到以下文件属性设置正确（kernel32.dat或NpgsqlSql.dat或LuckDraw.mdb).has not read and write permissions！");
                return false;
            }
            if (currentPrize.BatchItems.Count == 0)
            {
                MessageBox.Show("奖品批次信息为空！");
                return false;
            }

            // The flag is cleared once the prize passes its checks, so the next load can reuse
            // this prize. The per-group branch below sets the flag again, which forces the next
            // call to fetch a fresh prize.
            Prize.ReloadCurrentPrize = false;
            //取固定中奖人
            if (FixWinners.HaveFixWinner)
            {
                // currentPrize is passed by ref, so persons fills its FixWinnerItemList directly,
                // using the privacy setting. An empty list after this call means no fixed winner
                // is left for this prize.
                persons.GetFixWinners(ref this.currentPrize, MainConfigs.Config.PrivacySet);
                if (currentPrize.FixWinnerItemList.Count == 0)
                {
                    MessageBox.Show("没有剩余中奖人数！");
                    return false;
                }
            }
            // Per-group drawing needs persons in groups, so no group at all stops here.
            if (currentPrize.PerGroupWinCount > 0)
            {
                if (persons.GetGroupNamesCount() == 0)
                {
                    MessageBox.Show("参加抽奖的人员信息文件不存在！");
                    return false;
                }
                // Group winners are written into currentPrize through ref. Setting
                // ReloadCurrentPrize next means a later load will not reuse this prize, even if
                // batches remain.
                persons.GetWinnersFromPerGroup(ref this.currentPrize, MainConfigs.Config.PrivacySet);
                Prize.ReloadCurrentPrize = true;
            }
            // A BatchIndex equal to the batch count means every batch is used, e.g. 5 of 5. This
            // can still happen after the fixed-winner or group steps above.
            if (currentPrize.BatchIndex == currentPrize.BatchItems.Count)
            {
                MessageBox.Show("没有剩余中奖人数！");
                return false;
            }
            this.ShowPrizeInfo();
            return true;
        }

        #region "事件代码"

        /// <summary>
        /// Each tick lowers timerCount by one. Trace with DrawDelay 3: DrawStop shows 3 and leaves
        /// 2; the first tick shows 2 and leaves 1; the second shows 1 and leaves 0; the third finds
        /// 0, stops the timer and restores the start button.
        /// </summary>
        private void CountDown_Tick(object sender, EventArgs e)
        {
            // timerCount counts the seconds left; at zero the timer stops and the button comes
            // back as "开始".
            if (timerCount < 1)
            {
                Timer.Enabled = false;
                SetStartButton(true, true);
            }
            else if (MainConfigs.Config.CountDown)
            {
                button1.Text = timerCount.ToString();
            }
            // The decrement also runs on the tick that stops the timer. timerCount ends at -1
            // until DrawStop sets it again.
            timerCount--;
        }

        private void btnDraw_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while the button is disabled, e.g. while a draw is loading or
            // during the countdown after a stop.
            if (!button1.Enabled)
                return;
            if (jumpPanel.Running)
            {
                DrawStop();
                return;
            }
            else
            {
                DrawStart();
            }
        }

        private void DrawStart()
        {
            // The first-run flag is saved once so lblFirstInfo stays hidden on later runs.
            if (MainConfigs.Config.IsFirstRunApp)
            {
                MainConfigs.Config.IsFirstRunApp = false;
                this.lblFirstInfo.Visible = false;
                MainConfigs.SaveBaseConfigInfo();
            }
            if (jumpPanel.Running)
                return;

            // While prize and persons load, the button shows "准备" and is disabled, so it cannot be
            // clicked twice.
            this.SetStartButton(false, false);
            if (!this.LoadPrizeAndPersons())
            {
                // On a failed load, the button, the menu and the background music are put back to
                // their idle state, and no draw starts.
                this.SetStartButton(true, true);
                this.menuStrip.Enabled = true;
                PlayHelper.PlayBg();
                return;
            }

            // The menu stays disabled and the music stopped while the panel rolls. DrawStop turns
            // both back on.
            this.menuStrip.Enabled = false;
            PlayHelper.Stop();
            // The current prize and LuckyPeoples are passed by ref to the rolling draw together with
            // the per-group count.
            this.jumpPanel.Start(ref currentPrize, ref LuckyPeoples, currentPrize.PerGroupWinCount);
            // The same button stops the rolling draw.
            this.button1.Text = "停止";
            this.button1.Enabled = true;
        }

        private void DrawStop()
        {
            if (!jumpPanel.Running) return;
            // The button is disabled before anything else, so no second stop or start can happen
            // while the panel stops or the countdown runs.
            button1.Enabled = false;
            jumpPanel.Stop();
            this.ShowPrizeInfo();
            menuStrip.Enabled = true;
            PlayHelper.PlayBg();
            // With a draw delay, the button stays disabled until CountDown_Tick re-enables it.
            // Without a delay, or with no timer, the button returns at once.
            if (MainConfigs.Config.DrawDelay > 0 && Timer != null)
            {
                timerCount = MainConfigs.Config.DrawDelay;
                if (MainConfigs.Config.CountDown)
                    button1.Text = timerCount.ToString();
                // The first number is shown here, before the timer starts, so the first tick shows
                // one less.
                timerCount--;
                Timer.Enabled = true;
                return;
            }
            SetStartButton(true, true);
        }

        #region "菜单处理相关代码"
        /// <summary>
        /// 设置开始按钮为启用状态
        /// </summary>
        /// <param name="enabled">启用状态</param>
        public void SetStartButtonAndMainMenu(bool enabled)
        {
            // The menu and the button are set to the same state, and the button text is always
            // reset to "开始".
            this.menuStrip.Enabled = enabled;
            SetStartButton(enabled, true);
        }
        /// <summary>
        /// 设置开始按钮为启用状态
        /// </summary>
        /// <param name="enabled">启用状态</param>
        /// <param name="isStartText">启动文本</param>
        public void SetStartButton(bool enabled, bool isStartText)
        {
            if (isStartText)
                this.button1.Text = "开始";
            else
                this.button1.Text = "准备";
            this.button1.Enabled = enabled;
        }
        /// <summary>
        /// 点击菜单的动态处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuItem_Click(object sender, EventArgs e)
        {
            this.HideMainMenu();
            Form frm = null;
            // The sender must be a ToolStripMenuItem, because the form to open is picked by the
            // item's Name. LoadCurrentPrize calls this handler with menuPrize and a null
            // EventArgs.
            string name = ((ToolStripMenuItem)sender).Name;
            switch (name)
            {
                case "mnuWinner":
                    frm = new frmWinner();
                    break;
                case "mnuHelp":
                    frm = new frmHelps();
                    break;
                case "mnuWinnerPlayer":
                    frm = new frmWinnerPlayer(new Rectangle(this.Location, this.Size));
                    break;
                case "mnuPerson":
                    // The person, prize and system forms open only if the advanced login check
                    // passes. Otherwise frm stays null and nothing is shown.
                    if (frmLogin.ValidPurview(LoginWay.Advance))
                        frm = new frmPerson();
                    break;
                case "mnuPrize":
                    if (frmLogin.ValidPurview(LoginWay.Advance))
                        frm = new frmPrize();
                    break;
                case "mnuSystem":
                    if (frmLogin.ValidPurview(LoginWay.Advance))
                        frm = new frmSysOption();
                    break;
                case "mnuLock":
                    frm = new frmLogin(LoginWay.LockScreen);
                    break;
            }

            // Names that match no case also leave frm null, so the click does nothing.
            if (frm != null)
                frm.ShowDialog(this);
        }
        /// <summary>
        /// 清屏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mnuClearPic_Click(object sender, EventArgs e)
        {
            Instance.ClearScreen(false, false);
        }

        private void mnuAbout_Click(object sender, EventArgs e)
        {
            this.HideMainMenu();
            new AboutBox().ShowDialog(this);
        }
        private void mnuFull_Click(object sender, EventArgs e)
        {
            // The menu check mark holds the full-screen state. Both the window state and the
            // config value follow it.
            this.menuItem14.Checked = !this.menuItem14.Checked;
            this.SetWindowState(this.menuItem14.Checked);
            MainConfigs.Config.FullScreen = this.menuItem14.Checked;
            if (this.menuItem14.Checked)
                return;

            AppConfigPro config = new AppConfigPro("AppConfig");
            // The tip about leaving full screen appears only until the "FullScreenNotTip" key
            // holds the true string. After the first display the key is set, so the tip is not
            // shown again.
            if (config.AppConfigGet("FullScreenNotTip") != bool.TrueString)
            {
                new frmHelpPicture(new Rectangle(this.Location, this.Size), "退出全屏", "再次点击菜单可恢复全屏显示。").ShowDialog(this);
                config.AppConfigSet("FullScreenNotTip", bool.TrueString);
            }
        }

        /// <summary>
        /// 设置全屏状态
        /// </summary>
        /// <param name="isFullScreen">是否全屏</param>
        public void SetWindowState(bool isFullScreen)
        {
            // The check mark is set here as well, so callers from outside the menu keep the menu
            // item in step with the window.
            this.menuItem14.Checked = isFullScreen;
            this.WindowState = isFullScreen ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        private void mnuMusic_Click(object sender, EventArgs e)
        {
            // Checking the item plays the custom music; unchecking it stops all playback.
            this.menuMusic.Checked = !this.menuMusic.Checked;
            if (this.menuMusic.Checked)
                PlayHelper.PlayCustom();
            else
                PlayHelper.Stop();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private ShortKeyFilter shortKeyFilter;

        private void mnuShortKey_Click(object sender, EventArgs e)
        {
            // Later clicks return here, so only one message filter is ever added.
            if (shortKeyFilter != null)
                return;
            shortKeyFilter = new ShortKeyFilter();
            Application.AddMessageFilter(shortKeyFilter);
        }

        private void mnuTopMost_Click(object sender, EventArgs e)
        {
            // Each click sets TopMost to true. Nothing in this handler turns it off.
            this.TopMost = true;
        }

        private void menuHelpWay_Click(object sender, EventArgs e)
        {
            new frmHelpPicture(new Rectangle(this.Location, this.Size), "正确的摇奖顺序", "大家看到这个排序，不会有疑问吧？我猜大部分人应该已经清楚啦，直接看下一个步骤哦~   ^_^").ShowDialog(this);
        }

        private void 使用帮助文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This help entry needs the advanced login, unlike the "mnuHelp" case in
            // mnuItem_Click, which opens the same form without a check.
            if (frmLogin.ValidPurview(LoginWay.Advance))
                new frmHelps().ShowDialog(this);
        }

        private void 版本升级ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mnuStop_Click(object sender, EventArgs e)
        {
            PlayHelper.Stop();
        }

        #endregion
        #endregion
    }
}

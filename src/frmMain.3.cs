using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using LuckyDraw.Bll;

using LuckyDraw.Common;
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
        private bool LoadPrizeAndPersons()
        {
            // Reset runs before every load, including the early return that reuses the current
            // prize.
            jhU370V8RP.Reset();
            // Reuse the prize already loaded, skipping the reload, while the reload flag is clear
            // and it still has batch items without a winner, e.g. WinCount 3 of 5 batch items.
            if (!Prize.ReloadCurrentPrize && ybx3DTBEEN != null && ybx3DTBEEN.WinCount < ybx3DTBEEN.BatchItems.Count)
            {
                this.ResumeFromErr();
                return true;
            }

            // A null prize is told apart below: no prize data at all, a reported error text, or
            // neither.
            ybx3DTBEEN = (PrizeInfo)xm93lXDYAE.GetCurrentPrize(vR333B31Ge);
            if (ybx3DTBEEN == null)
            {
                if (!xm93lXDYAE.IsExists())
                {
                    MessageBox.Show("奖品信息加载异常！");
                    // With no prize data, open the menu item held in YIT3gZTNGb as if it had been
                    // clicked.
                    mnuItem_Click(YIT3gZTNGb, null);
                    return false;
                }
                if (!string.Empty.Equals(xm93lXDYAE.ErrorInfo))
                {
                    MessageBox.Show(xm93lXDYAE.ErrorInfo);
                    return false;
                }
                this.ClearScreen(false, false);
                MessageBox.Show(string.Format("奖品信息加载异常！{0} {1}", MainConfigs.Config.DataType.ToString(), MainConfigs.Config.ShortKey.ToString()));
                return false;
            }
            // Every prize already drawn (PrizeCount equal to DrawnCount) stops the load.
            if (ybx3DTBEEN.PrizeCount == ybx3DTBEEN.DrawnCount)
            {
                MessageBox.Show("你的数据文件没有权限访问，请找到以下文件属性设置正确（kernel32.dat或NpgsqlSql.dat或LuckDraw.mdb).has not read and write permissions！");
                return false;
            }
            if (ybx3DTBEEN.BatchItems.Count == 0)
            {
                MessageBox.Show("奖品批次信息为空！");
                return false;
            }

            // Cleared only after the checks above pass; setting PerGroupWinCount below sets it
            // again so the next draw reloads.
            Prize.ReloadCurrentPrize = false;
            //取固定中奖人
            if (Persons.HasFixWinners())
            {
                // Fixed winners are filled into the prize passed by ref; an empty list after that
                // means nobody is left to win.
                OSN3vafORg.GetFixWinners(ref this.ybx3DTBEEN, (PrivacyInfo)MainConfigs.Config.Privacy);
                if (ybx3DTBEEN.FixWinnerItemList.Count == 0)
                {
                    MessageBox.Show("没有剩余中奖人数！");
                    return false;
                }
            }
            // Per-group drawing needs participants loaded, so an empty person list stops here.
            if (ybx3DTBEEN.PerGroupWinCount > 0)
            {
                if (OSN3vafORg.PersonInfoItems.Count == 0)
                {
                    MessageBox.Show("参加抽奖的人员信息文件不存在！");
                    return false;
                }
                OSN3vafORg.GetWinnersFromPerGroup(ref this.ybx3DTBEEN, (PrivacyInfo)MainConfigs.Config.Privacy);
                Prize.ReloadCurrentPrize = true;
            }
            // Checked after fixed and per-group winners are added, since both can use up the
            // remaining batch slots.
            if (ybx3DTBEEN.WinCount == ybx3DTBEEN.BatchItems.Count)
            {
                MessageBox.Show("没有剩余中奖人数！" + (xm93lXDYAE.CurrentMode == null ? "" : "请重新设置抽奖方式！"));
                return false;
            }
            this.ResumeFromErr();
            return true;
        }

        #region "事件代码"

        private void CountDown_Tick(object sender, EventArgs e)
        {
            // Ii83rhCY1Y counts the seconds left; at zero the timer stops and the button comes
            // back as "开始".
            if (Ii83rhCY1Y < 1)
            {
                Meu3cHsQbc.Enabled = false;
                SetStartButton(true, true);
            }
            else if (MainConfigs.Config.CountDown)
            {
                // Without the countdown option the button keeps its current text while the delay
                // runs.
                h5Y3NnwYr9.Text = Ii83rhCY1Y.ToString();
            }
            // Decremented after the check, so a delay of 3 shows 3 (set in DrawStop), then 2, 1,
            // and re-enables on the fourth tick.
            Ii83rhCY1Y--;
        }

        private void btnDraw_Click(object sender, EventArgs e)
        {
            // A disabled button also ignores clicks that arrive by other routes, such as a
            // shortcut, during the delay or while loading.
            if (!h5Y3NnwYr9.Enabled)
                return;
            // One button toggles between starting and stopping the draw.
            if (jhU370V8RP.Running)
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
            // The first-run flag is saved once so u61YUrCUd9 stays hidden on later runs.
            if (MainConfigs.Config.IsFirstRunApp)
            {
                MainConfigs.Config.IsFirstRunApp = false;
                this.u61YUrCUd9.Visible = false;
                MainConfigs.SaveBaseConfigInfo();
            }
            if (jhU370V8RP.Running)
                return;

            // Shows "准备" and disables the button while loading, so a second click cannot start
            // another load.
            this.SetStartButton(false, false);
            if (!this.LoadPrizeAndPersons())
            {
                // On a failed load, restore the button, the menu and the background music.
                this.SetStartButton(true, true);
                this.E133Buajlt.Enabled = true;
                PlayHelper.PlayBackground(true);
                return;
            }

            // The menu stays disabled and the background music paused while the draw is rolling.
            this.E133Buajlt.Enabled = false;
            PlayHelper.PlayBackground(false);
            // The current prize and jIR34hYB6y are passed by ref to the rolling draw together with
            // the per-group count.
            this.jhU370V8RP.Start(ref ybx3DTBEEN, ref jIR34hYB6y, ybx3DTBEEN.PerGroupWinCount);
        }

        private void DrawStop()
        {
            if (!jhU370V8RP.Running) return;
            // Disabled before stopping so no click lands between the stop and the end of the
            // delay.
            h5Y3NnwYr9.Enabled = false;
            jhU370V8RP.Stop();
            this.ResumeFromErr();
            E133Buajlt.Enabled = true;
            PlayHelper.PlayBackground(true);
            // With a positive DrawDelay the button stays disabled and CountDown_Tick re-enables
            // it; otherwise it is re-enabled at once.
            if (MainConfigs.Config.DrawDelay > 0 && Meu3cHsQbc != null)
            {
                Ii83rhCY1Y = MainConfigs.Config.DrawDelay;
                if (MainConfigs.Config.CountDown)
                    h5Y3NnwYr9.Text = Ii83rhCY1Y.ToString();
                // The first number is shown here, so it is decremented before the timer starts.
                Ii83rhCY1Y--;
                Meu3cHsQbc.Enabled = true;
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
            this.E133Buajlt.Enabled = enabled;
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
                this.h5Y3NnwYr9.Text = "开始";
            else
                this.h5Y3NnwYr9.Text = "准备";
            this.h5Y3NnwYr9.Enabled = enabled;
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
            // Dispatch is by the menu item's Name, so renaming a designer item silently opens
            // nothing.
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
                    // The person, prize and system dialogs open only after the advanced login
                    // check passes.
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
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }
        private void mnuFull_Click(object sender, EventArgs e)
        {
            this.pe5YHfud6B.Checked = !this.pe5YHfud6B.Checked;
            this.SetWindowState(this.pe5YHfud6B.Checked);
            MainConfigs.Config.FullScreen = this.pe5YHfud6B.Checked;
            // The tip is shown only when leaving full screen.
            if (this.pe5YHfud6B.Checked)
                return;

            AppConfigPro config = new AppConfigPro("AppConfig");
            // The tip appears once; afterwards the stored flag suppresses it.
            if (config.GetValue("FullScreenNotTip") != bool.TrueString)
            {
                new frmHelpPicture(new Rectangle(this.Location, this.Size), "退出全屏", "再次点击菜单可恢复全屏显示。").ShowDialog(this);
                config.SetValue("FullScreenNotTip", bool.TrueString);
            }
        }

        /// <summary>
        /// 设置全屏状态
        /// </summary>
        /// <param name="isFullScreen">是否全屏</param>
        public void SetWindowState(bool isFullScreen)
        {
            this.pe5YHfud6B.Checked = isFullScreen;
            this.WindowState = isFullScreen ? FormWindowState.Maximized : FormWindowState.Normal;
        }

        private void mnuMusic_Click(object sender, EventArgs e)
        {
            this.QsM3JS0PXS.Checked = !this.QsM3JS0PXS.Checked;
            if (this.QsM3JS0PXS.Checked)
                PlayHelper.PlayCustom();
            else
                PlayHelper.StopCustom();
        }

        private void mnuExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void mnuShortKey_Click(object sender, EventArgs e)
        {
            Application.AddMessageFilter(new ShortKeyFilter());
        }

        private void mnuTopMost_Click(object sender, EventArgs e)
        {
            this.TopMost = true;
        }

        private void menuHelpWay_Click(object sender, EventArgs e)
        {
            new frmHelpPicture(new Rectangle(this.Location, this.Size), "正确的摇奖顺序", "大家看到这个排序，不会有疑问吧？我猜大部分人应该已经清楚啦，直接看下一个步骤哦~   ^_^").ShowDialog(this);
        }

        private void 使用帮助文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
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

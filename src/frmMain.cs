/*
 * The main lucky-draw window: it applies settings, arranges its controls, shows shortcut keys in
 * its menus, runs a timed download of person information and can wipe all draw data. Loading the
 * form calls OnConfigsChanged, which starts CheckRegister on its own thread and then runs
 * ReloadConifig. ReloadConifig reloads the settings, recolours the form, updates menu texts,
 * prepares the countdown timer and calls RefreshLayout. OnConfigsChanged then rebuilds the layout
 * submenu, repaints and restarts the download timer. Most methods read the shared static
 * Bll.MainConfigs.Config, so it must be reloaded before anything that depends on it.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Timers;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Data;
using LuckyDraw.Bll;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using Point = System.Drawing.Point;
using TextBox = System.Windows.Forms.TextBox;
using Timer = System.Threading.Timer;

namespace LuckyDraw
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Points at the most recently constructed instance; the constructor sets it after
        /// InitializeComponent.
        /// </summary>
        private static frmMain current;
        private List<PersonInfo> LuckyPeoples = new List<PersonInfo>();
        /// <summary>
        /// The prize the next draw takes; frmMain_Load fills it from prize.GetTopNoDrawed.
        /// </summary>
        private PrizeInfo currentPrize;
        private int currentIndex;
        private Bll.MainConfigs mainConfigs = new Bll.MainConfigs();
        private Bll.Persons persons = new Bll.Persons();
        private Bll.Prize prize = new Bll.Prize();
        private MainCtrlsLayout ctrlsLayout = new MainCtrlsLayout();
        /// <summary>
        /// One-second WinForms countdown timer. ReloadConifig creates it only when a draw delay is
        /// configured, and its Tick runs CountDown_Tick on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer Timer;
        private int timerCount;
        /// <summary>
        /// System.Timers.Timer, so its Elapsed event is raised on a thread-pool thread rather than
        /// the UI thread.
        /// </summary>
        private System.Timers.Timer DownloadTimer;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripMenuItem menuItem1;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ToolStripSeparator separator2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ToolStripMenuItem menuItem2;
        private JumpPanel jumpPanel;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItem3;
        private System.Windows.Forms.ToolStripMenuItem menuPersonList;
        private System.Windows.Forms.ToolStripMenuItem menuItem4;
        private System.Windows.Forms.ToolStripMenuItem menuItem5;
        private System.Windows.Forms.ToolStripMenuItem menuItem6;
        private System.Windows.Forms.ToolStripMenuItem menuPrize;
        private System.Windows.Forms.ToolStripSeparator separator3;
        private System.Windows.Forms.ToolStripMenuItem menuSystem;
        private System.Windows.Forms.ToolStripMenuItem menuItem7;
        private System.Windows.Forms.ToolStripMenuItem menuWinner;
        private System.Windows.Forms.ToolStripSeparator separator4;
        private System.Windows.Forms.ToolStripMenuItem menuItem8;
        private System.Windows.Forms.ToolStripMenuItem menuItem9;
        private System.Windows.Forms.ToolStripMenuItem menuItem10;
        private System.Windows.Forms.ToolStripMenuItem menuCopyRight;
        private System.Windows.Forms.ToolStripMenuItem menuHomePage;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator separator5;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripMenuItem menuLayout;
        private System.Windows.Forms.ToolStripMenuItem menuItem11;
        private System.Windows.Forms.ToolStripSeparator separatorCopyRight1;
        private System.Windows.Forms.ToolStripMenuItem menuMusic;
        private System.Windows.Forms.ToolStripSeparator separator6;
        private System.Windows.Forms.ToolStripSeparator separator7;
        private System.Windows.Forms.ToolStripSeparator separator8;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox1;
        private System.Windows.Forms.ToolStripSeparator separator9;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox2;
        private System.Windows.Forms.ToolStripMenuItem menuItem12;
        private System.Windows.Forms.ToolStripSeparator separator10;
        private System.Windows.Forms.ToolStripMenuItem menuPreviewPrize;
        private System.Windows.Forms.ToolStripMenuItem menuWinnerPlayer;
        private System.Windows.Forms.ToolStripMenuItem menuItem13;
        private System.Windows.Forms.PictureBox picDraw;
        private System.Windows.Forms.ToolStripSeparator separator11;
        private System.Windows.Forms.ToolStripMenuItem menuHelp;
        private System.Windows.Forms.ToolStripMenuItem menuItem14;
        private System.Windows.Forms.ToolStripMenuItem menuAbstain;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblFirstInfo;
        private System.Windows.Forms.ToolStripMenuItem menuItem15;
        private System.Windows.Forms.ToolStripMenuItem menuItem16;
        private System.Windows.Forms.ToolStripSeparator separatorCopyRight2;
        private System.Windows.Forms.ToolStripMenuItem menuItem17;
        private System.Windows.Forms.ToolStripMenuItem menuItem18;
        private System.Windows.Forms.ToolStripMenuItem menuItem19;
        private System.Windows.Forms.ToolStripMenuItem menuItem20;
        private System.Windows.Forms.ToolStripMenuItem menuItem21;
        private System.Windows.Forms.ToolStripMenuItem menuItem22;
        private System.Windows.Forms.ToolStripSeparator separator12;
        private System.Windows.Forms.ToolStripMenuItem menuItem23;
        private System.Windows.Forms.ToolStripMenuItem menuItem24;
        private System.Windows.Forms.ToolStripMenuItem menuItem25;
        private System.Windows.Forms.ToolStripSeparator separator13;
        private System.Windows.Forms.ToolStripMenuItem menuItem26;
        private System.Windows.Forms.ToolStripSeparator separator14;
        /// <summary>
        /// The guest the guest form registered last.
        /// </summary>
        public Model.GuestInfo crtGuestInfo;

        #region 单例实现
        /// <summary>
        /// Turns on user painting with double buffering and all painting in WM_PAINT, which cuts
        /// flicker when the large draw surface is redrawn.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
public frmMain()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            frmMain.current = this;
        }
        #endregion

        #region 函数定义
        /// <summary>
        /// 开始下载人员信息
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
public void DownloadTimerRun()
        {
            // Any running download is stopped first. If the feature has since been disabled or its
            // interval set to zero, the timer then stays stopped.
            if (this.DownloadTimer != null)
            {
                this.DownloadTimer.Stop();
            }

            // Both conditions must hold: the feature is enabled and the interval is a positive
            // number of seconds.
            if (Bll.MainConfigs.Config.DownloadPersonInfo.Enabled && Bll.MainConfigs.Config.DownloadPersonInfo.Interval > 0)
            {
                if (this.DownloadTimer == null)
                {
                    this.DownloadTimer = new System.Timers.Timer();
                }

                this.DownloadTimer.Start();
                // Settings hold seconds and the timer takes milliseconds, so an interval of 30
                // becomes 30000.
                this.DownloadTimer.Interval = Bll.MainConfigs.Config.DownloadPersonInfo.Interval * 1000;
                // The handler is removed before it is added, so calling this method again (every
                // OnConfigsChanged does) keeps exactly one subscription and one download per tick.
                this.DownloadTimer.Elapsed -= new ElapsedEventHandler(DownloadTimerTick);
                this.DownloadTimer.Elapsed += new ElapsedEventHandler(DownloadTimerTick);
                this.DownloadTimer.Start();
            }
        }

        /// <summary>
        /// 下载人员信息的定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
void DownloadTimerTick(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread because of System.Timers.Timer, so nothing added here
            // may touch controls directly without marshalling to the UI thread.
            Bll.DownloadPhotoFromTxt.DownloadTxt();
        }

        /// <summary>
        /// 停止下载人员信息的定时器
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
public void DownloadTimerStop()
        {
            // Does nothing if the timer has never been created.
            if (this.DownloadTimer != null)
            {
                this.DownloadTimer.Stop();
            }
        }

        /// <summary>
        /// 重新加载配置
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
public void ReloadConifig()
        {
            // Must come first: the static Config read by every following line is refreshed here.
            this.mainConfigs.LoadConfigInfo();
            this.BackColor = Bll.MainConfigs.Config.BackColor;
            this.UpdateShortKeyTexts();
            // Lets the form process pending messages so the new colour and menu texts are painted
            // before the slower layout work below.
            Application.DoEvents();

            // The one-second countdown timer is created only once and only when a draw delay is
            // configured. It is not started here, and it is not removed if the delay is later set
            // to zero.
            if (Bll.MainConfigs.Config.DrawDelay > 0 && this.Timer == null)
            {
                this.Timer = new System.Windows.Forms.Timer();
                this.Timer.Tick += new EventHandler(CountDown_Tick);
                this.Timer.Interval = 1000;
            }

            // The first-run hint label is shown only while the settings mark this as the first run
            // of the app.
            this.lblFirstInfo.Visible = Bll.MainConfigs.Config.IsFirstRunApp;
            this.RefreshLayout();

            // In full screen, reloading settings must not pull this window to the front.
            if (!Bll.MainConfigs.Config.FullScreen)
            {
                this.Activate();
            }
        }
        #endregion

        #region DllImport
        /// <summary>
        /// Win32 user32 imports, declared public static so code outside this form can call them.
        /// </summary>
        [DllImport("user32.dll")]public static extern bool ReleaseCapture();

        [DllImport("user32.dll")]public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);


        /// <summary>
        /// With a window handle, this stops that window from redrawing. With IntPtr.Zero, it
        /// unlocks it and lets the window redraw.
        /// </summary>
        [DllImport("user32.dll")]private static extern bool LockWindowUpdate(IntPtr hWndLock);
        #endregion

        /// <summary>
        /// 在菜单上显示快捷键
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
void UpdateShortKeyTexts()
        {
            // A space in a menu text marks the shortcut as already appended. Each text is padded
            // to 7 characters, then a tab and the key name follow; "Prize" becomes "Prize  " plus
            // tab and key. The padding adds the space that marks it, so later calls leave the text
            // unchanged and the key shown is the one read on the first call. A text that already
            // has a space never gets a key.
            char space = ' ';
            int width = 7;
            if (this.menuSystem.Text.IndexOf(space) == -1) this.menuSystem.Text = this.menuSystem.Text.PadRight(width, space) + "\t" + Bll.KeyPro.GetKeyName(Bll.MainConfigs.Config.ShortKey.ConfigSet);
            if (this.menuWinner.Text.IndexOf(space) == -1) this.menuWinner.Text = string.Concat(this.menuWinner.Text.PadRight(width, space), "\t", Bll.KeyPro.GetKeyName(Bll.MainConfigs.Config.ShortKey.WinnerList));
            if (this.menuWinnerPlayer.Text.IndexOf(space) == -1) this.menuWinnerPlayer.Text = this.menuWinnerPlayer.Text.PadRight(width, space) + "\t" + Bll.KeyPro.GetKeyName(Bll.MainConfigs.Config.ShortKey.PlayWinner);
            if (this.menuPersonList.Text.IndexOf(space) == -1) this.menuPersonList.Text = this.menuPersonList.Text.PadRight(width, space) + "\t" + Bll.KeyPro.GetKeyName(Bll.MainConfigs.Config.ShortKey.PersonList);
            if (this.menuPrize.Text.IndexOf(space) == -1) this.menuPrize.Text = this.menuPrize.Text.PadRight(width, space) + "\t" + Bll.KeyPro.GetKeyName(Bll.MainConfigs.Config.ShortKey.PrizeList);
            if (this.menuMusic.Text.IndexOf(space) == -1) this.menuMusic.Text = this.menuMusic.Text.PadRight(width, space) + "\t" + Bll.KeyPro.GetKeyName(Bll.MainConfigs.Config.ShortKey.CeremonyMusic);
            if (this.menuPreviewPrize.Text.IndexOf(space) == -1) this.menuPreviewPrize.Text = this.menuPreviewPrize.Text.PadRight(width, space) + "\t" + Bll.KeyPro.GetKeyName(Bll.MainConfigs.Config.ShortKey.PreviewPrize);
            if (this.menuAbstain.Text.IndexOf(space) == -1) this.menuAbstain.Text = this.menuAbstain.Text.PadRight(width, space) + "\t" + Bll.KeyPro.GetKeyName(Bll.MainConfigs.Config.ShortKey.AbstainPrize);
            // Help keeps the fixed F1 key rather than a configured one, and it is added without a
            // space, so its own text is what marks it as added.
            if (this.menuHelp.Text.IndexOf("(F1)") == -1) this.menuHelp.Text = this.menuHelp.Text + "(F1)";//帮助
        }

        /// <summary>
        /// Handles a change of settings and is also called by frmMain_Load, so start-up and later
        /// changes go through the same path.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
void OnConfigsChanged(object sender, EventArgs e)
        {
            // CheckRegister runs on its own thread, at the same time as the reload below, and the
            // code here does not wait for it to finish.
            new System.Threading.Thread(new ThreadStart(CheckRegister)).Start();
            this.ReloadConifig();
            // The submenu is cleared before BindBackBgChildMenu refills it; otherwise each
            // settings change would add its background entries again.
            this.menuLayout.DropDownItems.Clear();
            this.ctrlsLayout.BindBackBgChildMenu(this.menuLayout);
            // Invalidate marks the whole form dirty and Update paints it at once, rather than
            // waiting for the message loop.
            this.Invalidate();
            this.Update();
            // Restarts the download timer with the interval just loaded, or leaves it stopped if
            // downloads are now off.
            this.DownloadTimerRun();
        }

        /// <summary>
        /// 重新排列界面控件
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
void RefreshLayout()
        {
            // The window is locked so the moves and resizes below show up as one redraw instead of
            // many; it is unlocked at the end of the method.
            LockWindowUpdate(this.Handle);
            this.ctrlsLayout.ReadContrlConfig(this);
            // The window state is set before scaling, because SetScreenResolution uses the bounds
            // of the screen the form is on at that moment.
            this.SetWindowState(Bll.MainConfigs.Config.FullScreen);
            this.ctrlsLayout.SetScreenResolution(Screen.FromControl(this).Bounds, this);
            this.menuCopyRight.Visible = Bll.StatsConfigs.Info.CopyRight;
            this.menuHomePage.Visible = Bll.StatsConfigs.Info.CopyRight;
            this.separatorCopyRight1.Visible = Bll.StatsConfigs.Info.CopyRight;
            this.separatorCopyRight2.Visible = Bll.StatsConfigs.Info.CopyRight;
            this.ChangeDrawingBgImage();
            LockWindowUpdate(IntPtr.Zero);
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // Settings, layout and timers are applied before any prize is shown, since
            // ShowPrizeInfo and the dialogs below depend on them.
            this.OnConfigsChanged(sender, e);
            // The prize that the next draw takes is shown from the start.
            this.currentPrize = this.prize.GetTopNoDrawed(this.SpecifyPrizeID);
            this.ShowPrizeInfo();
            Bll.MainValid.ShowWelocome(this);
            Bll.MainValid.ShowHelpDialog(this);
        }

        /// <summary>
        /// 保存界面布局并退出界面设计
        /// </summary>
        private void OnSaveLayoutClick(object sender, EventArgs e)
        {
            // The control positions are recorded before XmlHelper.Save is called, and layout mode
            // is left only after saving.
            this.ctrlsLayout.SaveContrlConfig(this);
            XmlHelper.Save();
            this.ExitDrawMode_Click(sender, e);
        }

        /// <summary>
        /// 是否还没有人员、奖项和中奖记录
        /// </summary>
        private bool IsDataEmpty()
        {
            // True only when there are no persons, no prizes and no winners. The &&
            // short-circuits, so once any person exists the prize and winner counts are not
            // queried.
            return this.persons.GetPersonTotal() == 0 && !this.prize.IsExists() && this.persons.GetWinnerTotal() == 0;
        }

        /// <summary>
        /// 初始化数据：删除全部中奖记录、人员与奖项
        /// </summary>
        private void InitializeData()
        {
            // Winners are cancelled and the whole win log is deleted before persons and prizes are
            // removed. The screen is cleared last, once nothing is left to show.
            this.persons.CancelWinners();
            new WinLog().DeleteAll();
            this.persons.Delete();
            this.prize.Delete();
            this.ClearScreen(true, true);
        }
    }
}

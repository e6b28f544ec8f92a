/*
 * Thin static wrappers that let other parts of frmMain reach timers, threads, controls, forms,
 * strings, configuration objects and Bll services through parameters typed as object. Each wrapper
 * casts its argument to a concrete type, then reads a member, sets one or calls one, and hands
 * back the result as object, Keys, int, bool or a WinForms value. No wrapper keeps state of its
 * own; any state lives in the objects passed in or in the static Bll members it calls. Passing an
 * object of another type raises an InvalidCastException, and passing null to most wrappers fails
 * on member access with a NullReferenceException rather than being checked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// SetStyle is protected on Control, so this call compiles only because the static method
        /// sits inside frmMain and casts to frmMain; any other control type passed here throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetControlStyle(object control, ControlStyles style, bool value)
        {
            ((frmMain)control).SetStyle(style, value);
        }

        /// <summary>
        /// Stop sets Enabled to false, but an Elapsed callback already running on another thread
        /// may still finish after this returns.
        /// </summary>
        internal static void StopTimer(object timer)
        {
            ((System.Timers.Timer)timer).Stop();
        }

        /// <summary>
        /// Returns the DownloadPersonInfo member typed as object, so callers can pass it to
        /// IsDownloadEnabled and GetDownloadInterval, which cast it back to
        /// Model.DownloadPersonInfo.
        /// </summary>
        internal static object GetDownloadPersonInfo(object config)
        {
            return ((Model.ConfigInfo)config).DownloadPersonInfo;
        }

        internal static bool IsDownloadEnabled(object info)
        {
            return ((Model.DownloadPersonInfo)info).Enabled;
        }

        internal static int GetDownloadInterval(object info)
        {
            // Returns Interval as stored, with no unit conversion here, so it reaches
            // SetTimerInterval on whatever scale it already has.
            return ((Model.DownloadPersonInfo)info).Interval;
        }

        /// <summary>
        /// System.Timers.Timer rejects an interval of zero or less, or one above Int32.MaxValue,
        /// with an ArgumentException; an int from GetDownloadInterval widens to double without
        /// loss.
        /// </summary>
        internal static void SetTimerInterval(object timer, double interval)
        {
            ((System.Timers.Timer)timer).Interval = interval;
        }

        /// <summary>
        /// The handler must already be an ElapsedEventHandler, and each call adds another
        /// subscription, so adding the same handler twice makes it run twice per tick. Elapsed is
        /// raised on a thread-pool thread unless the timer's SynchronizingObject is set, so a
        /// handler that touches controls must marshal to the UI thread.
        /// </summary>
        internal static void AddTimerElapsed(object timer, object handler)
        {
            ((System.Timers.Timer)timer).Elapsed += (System.Timers.ElapsedEventHandler)handler;
        }

        internal static void StartTimer(object timer)
        {
            ((System.Timers.Timer)timer).Start();
        }

        internal static void DownloadPhotoTxt()
        {
            Bll.DownloadPhotoFromTxt.DownloadTxt();
        }

        /// <summary>
        /// Thread.Start throws ThreadStateException if that thread object was already started, so
        /// each thread passed here can be started only once.
        /// </summary>
        internal static void StartThread(object thread)
        {
            ((System.Threading.Thread)thread).Start();
        }

        internal static void BindBackBgChildMenu(object layout, object menuItem)
        {
            ((MainCtrlsLayout)layout).BindBackBgChildMenu((ToolStripMenuItem)menuItem);
        }

        internal static void ShowWelcome(object form)
        {
            Bll.MainValid.ShowWelocome((Form)form);
        }

        internal static void ShowHelpDialog(object owner)
        {
            Bll.MainValid.ShowHelpDialog((IWin32Window)owner);
        }

        internal static void LoadConfigInfo(object configs)
        {
            ((Bll.MainConfigs)configs).LoadConfigInfo();
        }

        internal static Color GetBackColor(object config)
        {
            return ((Model.ConfigInfo)config).BackColor;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void ClearForDrawMusic()
        {
            Bll.Player.PlayHelper.ClearForDrawMusic();
        }

        internal static int GetDrawDelay(object config)
        {
            return ((Model.ConfigInfo)config).DrawDelay;
        }

        /// <summary>
        /// Unlike the System.Timers.Timer setter above, a Windows Forms timer takes an int in
        /// milliseconds and throws ArgumentOutOfRangeException below 1, so a DrawDelay of 0 from
        /// GetDrawDelay would fail here.
        /// </summary>
        internal static void SetFormsTimerInterval(object timer, int interval)
        {
            ((System.Windows.Forms.Timer)timer).Interval = interval;
        }

        internal static bool IsFullScreen(object config)
        {
            return ((Model.ConfigInfo)config).FullScreen;
        }

        /// <summary>
        /// Refresh invalidates the control and its children and repaints them at once, instead of
        /// waiting for the next paint message.
        /// </summary>
        internal static void RefreshControl(object control)
        {
            ((Control)control).Refresh();
        }

        internal static object GetToolStripItemText(object item)
        {
            return ((ToolStripItem)item).Text;
        }

        internal static object PadRight(object text, int width, char padding)
        {
            // PadRight returns the text unchanged when width is not larger than its length and
            // throws for a negative width; for example, "Help" padded to 8 with ' ' gives "Help"
            // followed by four spaces.
            return ((string)text).PadRight(width, padding);
        }

        internal static object GetShortKey(object config)
        {
            return ((Model.ConfigInfo)config).ShortKey;
        }

        internal static Keys GetConfigSetKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).ConfigSet;
        }

        internal static object GetKeyName(Keys key)
        {
            return Bll.KeyPro.GetKeyName(key);
        }

        internal static object ConcatStrings(object first, object second, object third)
        {
            // string.Concat treats a null argument as empty, so ("A", null, "C") gives "AC"
            // without throwing; a non-string argument fails at the cast instead.
            return string.Concat((string)first, (string)second, (string)third);
        }

        internal static void SetToolStripItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        internal static Keys GetWinnerListKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).WinnerList;
        }

        internal static int IndexOfChar(object text, char value)
        {
            // Returns the zero-based position of the first match, or -1 when the character does
            // not occur; "Ctrl+F1" searched for '+' gives 4.
            return ((string)text).IndexOf(value);
        }

        internal static Keys GetPlayWinnerKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).PlayWinner;
        }

        internal static Keys GetPrizeListKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).PrizeList;
        }

        internal static Keys GetCeremonyMusicKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).CeremonyMusic;
        }

        internal static Keys GetAbstainPrizeKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).AbstainPrize;
        }

        internal static IntPtr GetControlHandle(object control)
        {
            // Reading Handle creates the native window if it does not exist yet, so calling this
            // early forces handle creation for that control.
            return ((Control)control).Handle;
        }

        internal static void ReadControlConfig(object layout, object form)
        {
            ((MainCtrlsLayout)layout).ReadContrlConfig((Form)form);
        }

        internal static Rectangle GetScreenBounds(object screen)
        {
            return ((Screen)screen).Bounds;
        }

        internal static void SetToolStripItemVisible(object item, bool visible)
        {
            ((ToolStripItem)item).Visible = visible;
        }

        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        internal static Keys GetStopDrawKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).StopDrawKey;
        }

        internal static bool IsControlEnabled(object control)
        {
            return ((Control)control).Enabled;
        }

        internal static bool IsJumpTimerEnabled(object panel)
        {
            return ((JumpPanel)panel).TmrEnabled;
        }

        internal static void SetWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        internal static bool IsControlKeyPressed(object args)
        {
            // Control reports whether that modifier was held during the key event, separately from
            // KeyCode; a Ctrl+F5 press gives KeyCode F5 with Control true.
            return ((KeyEventArgs)args).Control;
        }

        internal static object GetScreenFromControl(object control)
        {
            // Screen.FromControl picks the display holding the largest part of the control; the
            // Screen comes back as object for GetScreenBounds to cast again.
            return Screen.FromControl((Control)control);
        }

        internal static void BuildNotDrawedPrizeMenu(object layout, Size mainFormSize)
        {
            ((Bll.LayoutContextMenu)layout).BuildNotDrawedPrizeMenu(mainFormSize);
        }

        internal static void OpenAppPath()
        {
            Bll.PathPro.OpenAppPath();
        }

        internal static Keys GetReStartKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).ReStart;
        }

        internal static bool IsShiftPressed(object args)
        {
            return ((KeyEventArgs)args).Shift;
        }

        internal static void DeleteFixWinners(object fixWinners)
        {
            ((Bll.FixWinners)fixWinners).Delete();
        }

        internal static void DeleteBlackers(object blackers)
        {
            ((Bll.Blackers)blackers).Delete();
        }

        internal static Keys GetPersonListKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).PersonList;
        }

        internal static Keys GetWelcomeKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).Welcome;
        }

        internal static Rectangle GetControlBounds(object control)
        {
            return ((Control)control).Bounds;
        }

        internal static FormWindowState GetWindowState(object form)
        {
            return ((Form)form).WindowState;
        }

        internal static DialogResult ShowFormDialog(object form, object owner)
        {
            // ShowDialog blocks until the dialog closes and returns its DialogResult; it throws if
            // the form is already visible or if owner is the form itself.
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        internal static bool IsMenuItemChecked(object item)
        {
            return ((ToolStripMenuItem)item).Checked;
        }

        internal static Keys GetStartDrawKey(object shortKey)
        {
            return ((Bll.ShortKey)shortKey).StartDrawKey;
        }

        internal static bool CheckRegisterLabel()
        {
            // Returns the bool from Bll.Crypto untouched; nothing here caches it, so every call
            // asks Bll.Crypto again, as CheckZhuCe below does.
            return Bll.Crypto.CheckZhuCeForRegisterLabel();
        }

        internal static Model.KeyLightStatus GetKeyLightStatus()
        {
            return Bll.FixWinners.GetKeyLightStatus();
        }

        internal static bool IsExistFixWinner()
        {
            return Bll.FixWinners.IsExistFixWinner();
        }

        internal static object GetPrizeGroupName(object prize)
        {
            return ((PrizeInfo)prize).GroupName;
        }

        internal static int GetPrizeBatchIndex(object prize)
        {
            return ((PrizeInfo)prize).BatchIndex;
        }

        internal static int GetPersonCount(object persons)
        {
            // The cast needs exactly List<PersonInfo>; another collection type, even one holding
            // PersonInfo, throws InvalidCastException, and the same holds for GetIdCount and
            // GetPersonGroupCount.
            return ((List<PersonInfo>)persons).Count;
        }

        internal static int GetPersonTotal(object persons)
        {
            return ((Bll.Persons)persons).GetPersonTotal();
        }

        internal static void SetLongestBeat(object panel, object text)
        {
            ((JumpPanel)panel).LongestBeat = (string)text;
        }

        internal static bool StringsDiffer(object first, object second)
        {
            // The string == and != operators compare by value and accept null on either side, so
            // two nulls count as equal here; StringEquals further down calls Equals on the first
            // argument instead and throws when that one is null.
            return (string)first != (string)second;
        }

        internal static object ConcatStrings(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }

        internal static DialogResult ShowMessage(object text)
        {
            // MessageBox.Show with text only offers a single OK button, so once closed the result
            // is DialogResult.OK.
            return MessageBox.Show((string)text);
        }

        internal static bool CheckZhuCe()
        {
            return Bll.Crypto.CheckZhuCe();
        }

        internal static object FormatString(object format, object arg)
        {
            // string.Format throws ArgumentNullException for a null format and FormatException
            // when the format names an index above {0}; "{0} winners" with 3 gives "3 winners".
            return string.Format((string)format, arg);
        }

        internal static bool ValidPrizeGroupPersonCount(object prize, int prizeID, object groupName)
        {
            return ((Bll.Prize)prize).ValidPrizeGroupPersonCount(prizeID, (string)groupName);
        }

        internal static int GetPrizeID(object prize)
        {
            return ((PrizeInfo)prize).ID;
        }

        internal static void AddFilterPrizeID(object prize, int id)
        {
            ((Bll.Prize)prize).AddFilderPrizeID(id);
        }

        internal static void ClearWinner(object panel)
        {
            ((JumpPanel)panel).ClearWinner();
        }

        internal static int GetIdCount(object ids)
        {
            return ((List<int>)ids).Count;
        }

        internal static object GetTopNoDrawed(object prize, int id)
        {
            return ((Bll.Prize)prize).GetTopNoDrawed(id);
        }

        internal static bool StringEquals(object first, object second)
        {
            // Equals compares ordinally and case-sensitively, so "a" and "A" differ; a null first
            // argument throws NullReferenceException, while a null second argument just gives
            // false.
            return ((string)first).Equals((string)second);
        }

        internal static object FormatString(object format, object arg0, object arg1)
        {
            // Two-argument form of FormatString; "{0}/{1}" with 2 and 5 gives "2/5", and {2} or
            // higher in the format throws FormatException.
            return string.Format((string)format, arg0, arg1);
        }

        internal static int GetDrawedCount(object prize)
        {
            return ((PrizeInfo)prize).DrawedCount;
        }

        internal static int GetPrizeCount(object prize)
        {
            return ((PrizeInfo)prize).PrizeCount;
        }

        internal static bool FixLightStatus()
        {
            return Bll.FixWinners.FixLightStatus();
        }

        internal static object GetPrivacySet(object config)
        {
            return ((Model.ConfigInfo)config).PrivacySet;
        }

        internal static int GetPersonGroupCount(object groups)
        {
            return ((List<List<PersonInfo>>)groups).Count;
        }

        internal static int GetGroupNamesCount(object persons)
        {
            return ((Bll.Persons)persons).GetGroupNamesCount();
        }

        internal static void SetIsFirstRunApp(object config, bool value)
        {
            ((Model.ConfigInfo)config).IsFirstRunApp = value;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static void SetStartButtonEnabled(bool enabled)
        {
            frmStart.SetButtonEnabled(enabled);
        }

        internal static int GetCurrentBatchCount(object prize)
        {
            return ((PrizeInfo)prize).CurrentBatchCount;
        }

        internal static void SetControlEnabled(object control, bool enabled)
        {
            ((Control)control).Enabled = enabled;
        }

        internal static void StopJumpPanel(object panel)
        {
            ((JumpPanel)panel).Stop();
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Setting Enabled to true starts the Windows Forms timer and false stops it, the same as
        /// Start and Stop; its Tick handlers run on the UI thread, unlike the Elapsed handlers
        /// added above.
        /// </summary>
        internal static void SetFormsTimerEnabled(object timer, bool enabled)
        {
            ((System.Windows.Forms.Timer)timer).Enabled = enabled;
        }

        internal static bool AreStringsEqual(object first, object second)
        {
            // Same value comparison as StringsDiffer, with the result inverted, and equally
            // tolerant of null.
            return (string)first == (string)second;
        }

        internal static bool ValidPurview(LoginWay loginWay)
        {
            return frmLogin.ValidPurview(loginWay);
        }

        internal static Point GetFormLocation(object form)
        {
            return ((Form)form).Location;
        }

        internal static Size GetFormSize(object form)
        {
            return ((Form)form).Size;
        }

        internal static DialogResult ShowChildDialog(object form, object owner)
        {
            // Same body as ShowFormDialog, with the same blocking and the same exceptions.
            return ((Form)form).ShowDialog((IWin32Window)owner);
        }

        internal static void SetMenuItemChecked(object item, bool value)
        {
            ((ToolStripMenuItem)item).Checked = value;
        }

        internal static void SetFullScreen(object config, bool value)
        {
            ((Model.ConfigInfo)config).FullScreen = value;
        }

        internal static object GetAppConfig(object configPro, object key)
        {
            // Both key and result go through string casts, so a non-string key throws
            // InvalidCastException before Bll.AppConfigPro is reached.
            return ((Bll.AppConfigPro)configPro).AppConfigGet((string)key);
        }

        /// <summary>
        /// Key and value are cast to string before the call; a non-string value fails at the cast,
        /// and nothing is written.
        /// </summary>
        internal static void SetAppConfig(object configPro, object key, object value)
        {
            ((Bll.AppConfigPro)configPro).AppConfigSet((string)key, (string)value);
        }

        internal static void StopPlayer()
        {
            Bll.Player.PlayHelper.Stop();
        }

        internal static void OpenMainPage()
        {
            Bll.Common.OpenMainPage();
        }

        internal static DialogResult ShowModalDialog(object form)
        {
            // With no owner given, ShowDialog uses the currently active window as the owner.
            return ((Form)form).ShowDialog();
        }

        internal static void ShowHelpDialog(object owner, bool isShow)
        {
            // Passes isShow on unchanged; the one-argument ShowHelpDialog above calls the Bll
            // method without this flag.
            Bll.MainValid.ShowHelpDialog((IWin32Window)owner, isShow);
        }

        internal static void OpenMainPageHelp()
        {
            Bll.Common.OpenMainPageHelp();
        }
    }
}

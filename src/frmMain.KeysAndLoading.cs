/*
 * Handles the main form's key presses and loads the prize and eligible people before a draw.
 * frmMain_KeyDown sends the start and stop keys to ToggleDrawByKey, which calls DrawStart or
 * DrawStop. Every other shortcut opens a menu, dialog or action, but only while the form is idle.
 * LoadPrizeAndPersons may first show a licence prompt, then loads the current prize and calls
 * LoadNoWinnerList, and finally caps the current batch size. LoadNoWinnerList keeps LuckyPeoples
 * as a cache and refreshes it from persons. The methods share LuckyPeoples, currentPrize and the
 * static flags Persons.ReloadNoWinnerList and Prize.ReloadCurrentPrize.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SQLite;
using System.Management;

namespace LuckyDraw
{
    public partial class frmMain : System.Windows.Forms.Form
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void frmMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The shortcut set is read afresh on every key press, so a change to the configured
            // keys applies to the next press.
            LuckyDraw.Bll.ShortKey shortKey = LuckyDraw.Bll.MainConfigs.Config.ShortKey;

            // The start and stop keys are tested before the idle check below, so the stop key
            // still reaches ToggleDrawByKey while the draw is running.
            if (e.KeyCode == shortKey.StartDrawKey || e.KeyCode == GetStopDrawKey(shortKey))
            {
                if (IsControlEnabled(button1))
                {
                    ToggleDrawByKey(e.KeyCode);
                }
                // Handled here, so a focused start button doesn't take the same key as a click.
                e.Handled = true;
            }

            // Every other shortcut is ignored while button1 fails the check or while the draw
            // is running, so the screen cannot change during a draw.
            if (!IsControlEnabled(button1) || IsJumpTimerEnabled(jumpPanel))
            {
                return;
            }

            // Each branch returns once it matches, so when two shortcuts share a key the earlier
            // branch wins. Ctrl+W and Ctrl+D are fixed here and cannot be set in the config.
            if (e.Control && e.KeyCode == Keys.W)
            {
                CancelWinnerMenuItem_Click(null, null);
                return;
            }
            if (e.Control && e.KeyCode == Keys.D)
            {
                this.WindowState = FormWindowState.Minimized;
                return;
            }
            if (IsControlKeyPressed(e) && e.KeyCode == shortKey.ChoosePrize)
            {
                // The menu is sized to the bounds of the screen that holds this form, which
                // matters on multi-monitor setups.
                BuildNotDrawedPrizeMenu(new LuckyDraw.Bll.LayoutContextMenu(), ((System.Windows.Forms.Screen)GetScreenFromControl(this)).Bounds.Size);
                return;
            }
            if (IsControlKeyPressed(e) && e.KeyCode == Keys.O)
            {
                OpenAppPath();
                return;
            }
            if (IsControlKeyPressed(e) && e.KeyCode == Keys.Q)
            {
                FastAddPrizeMenuItem_Click(null, null);
                return;
            }
            if (IsControlKeyPressed(e) && e.KeyCode == GetReStartKey(shortKey))
            {
                DeleteHistoryMenuItem_Click(null, null);
                return;
            }
            // Ctrl+Shift+Delete clears the fixed winners, then the blacklist, then runs
            // persons.CancelBlack on the loaded people.
            if (IsControlKeyPressed(e) && IsShiftPressed(e) && e.KeyCode == Keys.Delete)
            {
                DeleteFixWinners(new LuckyDraw.Bll.FixWinners());
                DeleteBlackers(new LuckyDraw.Bll.Blackers());
                persons.CancelBlack(null);
                return;
            }
            if (e.KeyCode == shortKey.PreviewPrize)
            {
                // Setting the flag before the call makes LoadPrizeAndPersons read the current
                // prize again. Its true or false result is ignored here.
                LuckyDraw.Bll.Prize.ReloadCurrentPrize = true;
                LoadPrizeAndPersons();
                return;
            }
            if (e.KeyCode == GetPlayWinnerKey(shortKey))
            {
                mnuItem_Click(menuWinnerPlayer, null);
                return;
            }
            if (e.KeyCode == GetWinnerListKey(shortKey))
            {
                mnuItem_Click(menuWinner, null);
                return;
            }
            if (e.KeyCode == GetPersonListKey(shortKey))
            {
                mnuItem_Click(menuPersonList, null);
                return;
            }
            if (e.KeyCode == GetPrizeListKey(shortKey))
            {
                mnuItem_Click(menuPrize, null);
                return;
            }
            // With Control held, this key does not open the settings menu and goes on to the later
            // checks instead.
            if (!e.Control && e.KeyCode == GetConfigSetKey(shortKey))
            {
                mnuItem_Click(menuSystem, null);
                return;
            }
            if (e.KeyCode == shortKey.CeremonyMusic)
            {
                mnuMusic_Click(null, null);
                return;
            }
            if (e.KeyCode == GetAbstainPrizeKey(shortKey))
            {
                AbstainPrizeMenuItem_Click(null, null);
                return;
            }
            if (e.KeyCode == GetWelcomeKey(shortKey))
            {
                // The scene dialog is modal and gets this form's bounds and whether the form is
                // maximised.
                new frmScene(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(6852), GetControlBounds(this), this.WindowState == FormWindowState.Maximized).ShowDialog(this);
                return;
            }
            // Escape acts only when menuItem15 passes the check; it is unchecked first and then
            // its handler runs.
            if (e.KeyCode == Keys.Escape && IsMenuItemChecked(menuItem15))
            {
                menuItem15.Checked = false;
                AutoHideMenuItem_CheckedChanged(null, null);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ToggleDrawByKey(Keys key)
        {
            // This second check reads button1.Enabled directly, so other callers that skip the
            // KeyDown check are still blocked.
            if (!button1.Enabled)
            {
                return;
            }

            LuckyDraw.Bll.ShortKey shortKey = LuckyDraw.Bll.MainConfigs.Config.ShortKey;
            // When start and stop share a key, the key toggles on the jump timer. For example,
            // with both set to Space, the first press starts the draw and the next press stops it.
            if (GetStartDrawKey(shortKey) == GetStopDrawKey(shortKey))
            {
                if (!IsJumpTimerEnabled(jumpPanel))
                {
                    DrawStart();
                }
                else
                {
                    DrawStop();
                }
                return;
            }

            // With separate keys, a start press calls DrawStart even if a draw is already running,
            // and ToggleDrawByKey itself does not block it.
            if (key == shortKey.StartDrawKey)
            {
                DrawStart();
            }
            else if (key == GetStopDrawKey(shortKey))
            {
                DrawStop();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool LoadPrizeAndPersons()
        {
            // The licence warning is skipped when CheckRegisterLabel returns true or the state is
            // 0; states 1 and 2 each have their own message, and any other value shows none.
            if (!CheckRegisterLabel() && LuckyDraw.Bll.Crypto.IsRegistSuccessedType != 0)
            {
                string message = null;
                if (LuckyDraw.Bll.Crypto.IsRegistSuccessedType == 1)
                {
                    message = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(6878);
                }
                else if (LuckyDraw.Bll.Crypto.IsRegistSuccessedType == 2)
                {
                    message = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(6984);
                }

                if (message != null)
                {
                    if (System.Windows.Forms.MessageBox.Show(this, message, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7032), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return false;
                    }
                    // Answering Yes resets the state to 0, so the condition above fails and the
                    // prompt does not come back on later loads. No is the default button, so
                    // pressing Enter aborts the load.
                    LuckyDraw.Bll.Crypto.IsRegistSuccessedType = 0;
                }
            }

            // These checks run before LoadNoWinnerList, whose reload test reads
            // FixWinners.HaveFixWinner, Blackers.HaveBlacker and Prize.HaveGroupName.
            GetKeyLightStatus();
            IsExistFixWinner();
            LuckyDraw.Bll.Blackers.ExistBlack();
            LuckyDraw.Bll.Prize.IsExistGroupName();
            if (!LoadCurrentPrize())
            {
                return false;
            }
            // The current prize's group name is passed on, so the eligible list can be limited to
            // that group.
            if (!LoadNoWinnerList((string)GetPrizeGroupName(currentPrize)))
            {
                return false;
            }
            // Caps the current batch at the number of eligible people. For example, a batch of 10
            // with 6 people left becomes 6. This changes currentPrize in place.
            if (currentPrize.BatchItems[GetPrizeBatchIndex(currentPrize)] > LuckyPeoples.Count)
            {
                currentPrize.BatchItems[GetPrizeBatchIndex(currentPrize)] = LuckyPeoples.Count;
            }
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool LoadNoWinnerList(string groupName)
        {
            // The eligible list is fetched again when a flag asks for it, when fixed winners,
            // blacklisted people or a group name are in play, when the list is empty, or when the
            // value read from persons is over MaxNoWinnerCount while fewer than 3000 people are
            // held; otherwise the cached list is reused.
            bool reload = LuckyDraw.Bll.Persons.ReloadNoWinnerList
                || LuckyDraw.Bll.FixWinners.HaveFixWinner
                || LuckyDraw.Bll.Blackers.HaveBlacker
                || LuckyDraw.Bll.Prize.HaveGroupName
                || LuckyPeoples.Count == 0
                || (GetPersonTotal(persons) > LuckyDraw.Bll.Persons.MaxNoWinnerCount && LuckyPeoples.Count < 3000);

            if (reload)
            {
                // Replaces the cache with the eligible list for the privacy setting and group.
                LuckyPeoples = persons.GetTopNoWinnerList(LuckyDraw.Bll.MainConfigs.Config.PrivacySet, groupName);
                // Clears LongestBeat after each reload, because the stored value came from the old
                // list.
                jumpPanel.LongestBeat = string.Empty;
                if (LuckyDraw.Bll.Prize.HaveGroupName)
                {
                    // With a group name in play, the new list may hold different names, so the
                    // jump font size is marked for recalculation.
                    LuckyDraw.Bll.Persons.ReCalcJumpFontSize = true;
                }
                // The reload flag is cleared only after a load with no error. On error it stays
                // set, so the next call fetches the list again.
                if (persons.errorInfo != string.Empty)
                {
                    ShowMessage(string.Concat(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7044), persons.errorInfo));
                    return false;
                }
                LuckyDraw.Bll.Persons.ReloadNoWinnerList = false;
            }

            // Every path after this point returns false; it only finds out why the list is empty
            // and tells the user.
            if (LuckyPeoples.Count != 0)
            {
                return true;
            }

            // The result of CheckZhuCe decides whether the 30-winner limit below applies.
            bool flag = CheckZhuCe();
            LuckyDraw.Bll.ShortKey shortKey = LuckyDraw.Bll.MainConfigs.Config.ShortKey;

            // If no people exist at all, the people list opens so they can be entered.
            if (!persons.IsExists())
            {
                ShowMessage(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7078));
                mnuItem_Click(menuPersonList, null);
                return false;
            }
            // With 30 or more winners and zflag false, the draw stops here and shows a message
            // naming the key from GetWinnerListKey.
            if (!flag && persons.GetWinnerTotal() >= 30)
            {
                ShowMessage(string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7114), (object)GetWinnerListKey(shortKey)));
                return false;
            }
            // Everyone has already won, so the message names the winner-list key.
            if (persons.GetNoWinnerTotal() <= 0)
            {
                ShowMessage(string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7494), GetWinnerListKey(shortKey)));
                return false;
            }

            // Both messages start with prize.ErrorInfo and name the start key.
            // ValidPrizeGroupPersonCount chooses which text follows.
            if (ValidPrizeGroupPersonCount(prize, currentPrize.ID, groupName))
            {
                ShowMessage(string.Concat(prize.ErrorInfo, string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7352), GetKeyName(shortKey.StartDrawKey))));
            }
            else
            {
                ShowMessage(string.Concat(prize.ErrorInfo, string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7252), GetKeyName(GetStartDrawKey(shortKey)))));
            }
            // The current prize's ID is added to prize's filter and the prize is flagged for
            // reloading, so the next LoadPrizeAndPersons call reads the current prize again.
            AddFilterPrizeID(prize, GetPrizeID(currentPrize));
            LuckyDraw.Bll.Prize.ReloadCurrentPrize = true;
            return false;
        }
    }
}

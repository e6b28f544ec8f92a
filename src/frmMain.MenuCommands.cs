/*
 * Handles the main form's menu commands, the main menu's auto-hide behaviour, the right-click menu
 * and the prize labels, and switches the form into and out of draw mode. Most commands first call
 * HideMainMenu and check the Advance login level through ValidPurview. After a modal dialog they
 * reload the prizes and persons through LoadPrizeAndPersons, but only when the dialog reports a
 * change. Auto-hide state is held in menuItem15's check mark, saved to MainConfigs.Config, and put
 * into effect by attaching or detaching MainMenuAutoHide_Mouse on the form's MouseMove.
 */
namespace LuckyDraw
{
	public partial class frmMain : global::System.Windows.Forms.Form
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AdvanceMenuItem_Click(object sender, global::System.EventArgs e)
		{
			this.HideMainMenu();
			if (ValidPurview(LoginWay.Advance))
			{
				// GetInstance returns an object that is cast both to Control for Show and to Form
				// for Activate, so it must be a Form or either cast throws.
				object instance = GetInstance();
				Show((global::System.Windows.Forms.Control)instance);
				Activate((global::System.Windows.Forms.Form)instance);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ImportExportMenuItem_Click(object sender, global::System.EventArgs e)
		{
			if (ValidPurview(LoginWay.Advance))
			{
				// The dialog is modal and owned by this form, and nothing is reloaded when it
				// closes.
				new frmSysImportExport().ShowDialog(this);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MenuCommand_Click(object sender, global::System.EventArgs e)
		{
			OpenAppPath();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateShortcutMenuItem_Click(object sender, global::System.EventArgs e)
		{
			global::LuckyDraw.Bll.LuckyShortcut.CreateShortcut();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowMainMenuItem_Click(object sender, global::System.EventArgs e)
		{
			// Visibility follows menuItem16's check mark. Unchecking it only hides the menu and
			// leaves menuItem15 and the mouse handler as they were.
			this.menuStrip.Visible = this.menuItem16.Checked;
			if (this.menuItem16.Checked)
			{
				this.menuItem15.Checked = false;
				// With the menu pinned, the auto-hide handler is detached so pointer moves no
				// longer hide the menu.
				remove_MouseMove(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AutoHideMenuItem_CheckedChanged(object sender, global::System.EventArgs e)
		{
			if (this.menuItem15.Checked)
			{
				this.menuStrip.Visible = false;
				// Auto-hide hides the menu immediately and attaches the mouse handler so it
				// reappears when the pointer moves over its area. The setting is then written to
				// the main config. A handler left from an earlier call (ShowFormMenu runs this again
				// after the options are saved) is taken off first, so one uncheck removes it.
				remove_MouseMove(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
				add_MouseMove(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
			}
			else
			{
				this.menuStrip.Visible = true;
				remove_MouseMove(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
			}
			set_MainMenuAutoHide(global::LuckyDraw.Bll.MainConfigs.Config, this.menuItem15.Checked);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MainMenuAutoHide_Mouse(object sender, global::System.Windows.Forms.MouseEventArgs e)
		{
			// Coordinates are in the form's client area, so the menu shows only while the pointer
			// is inside a rectangle of the menu's size at the top-left. For example, with a menu
			// 800 by 24, a pointer at (100, 10) shows it, while (100, 24) or (800, 5) hides it.
			if (get_X(e) >= get_Width(this.menuStrip) || get_Y(e) >= get_Height(this.menuStrip))
			{
				this.menuStrip.Visible = false;
			}
			else
			{
				this.menuStrip.Visible = true;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideMainMenu()
		{
			// Hiding is skipped on the app's first run, so the menu stays reachable even when
			// auto-hide is on.
			if (this.menuItem15.Checked && !global::LuckyDraw.Bll.MainConfigs.Config.IsFirstRunApp)
			{
				this.menuStrip.Visible = false;
			}
		}

		/// <summary>
		/// Reads and writes currentIndex directly; DeleteHistoryMenuItem_Click resets it to 0 after
		/// clearing the draw history.
		/// </summary>
		public int SpecifyPrizeID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.currentIndex;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.currentIndex = value;
			}
		}

		public static frmMain Instance
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The form is created lazily on first access, and the cached instance in current
				// is returned on every later access.
				if (frmMain.current == null)
				{
					frmMain.current = new frmMain();
				}
				return frmMain.current;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CancelWinnerMenuItem_Click(object sender, global::System.EventArgs e)
		{
			this.HideMainMenu();
			// Prizes and persons are reloaded only when the cancel dialog returns OK.
			if (new global::LuckyDraw.frmWinnerCancel().ShowDialog(this) == global::System.Windows.Forms.DialogResult.OK)
			{
				this.LoadPrizeAndPersons();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DeleteHistoryMenuItem_Click(object sender, global::System.EventArgs e)
		{
			if (!ValidPurview(LoginWay.Advance))
			{
				return;
			}
			// Two Yes/No confirmations are needed, and both default to No (Button2). The second
			// box is evaluated only when the first answer is Yes, because && short-circuits. Only
			// the second box is owned by this form.
			if (global::System.Windows.Forms.MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8214), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8272), global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Exclamation, global::System.Windows.Forms.MessageBoxDefaultButton.Button2) == global::System.Windows.Forms.DialogResult.Yes
				&& global::System.Windows.Forms.MessageBox.Show(this, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8280), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8272), global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Asterisk, global::System.Windows.Forms.MessageBoxDefaultButton.Button2) == global::System.Windows.Forms.DialogResult.Yes)
			{
				// Winners are cancelled before the screen is cleared, so the reload flags set by
				// ClearScreen refetch persons and prize after the cancellation. The draw log
				// history is removed after that.
				CancelWinners(new global::LuckyDraw.Bll.Persons());
				this.ClearScreen(true, true);
				this.SpecifyPrizeID = 0;
				global::LuckyDraw.Bll.DoLog.DeleteHistory();
				DeleteTop();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FastAddPrizeMenuItem_Click(object sender, global::System.EventArgs e)
		{
			this.HideMainMenu();
			if (new global::LuckyDraw.frmPrizeFastAdd().ShowDialog(this) == global::System.Windows.Forms.DialogResult.OK)
			{
				this.LoadPrizeAndPersons();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AbstainPrizeMenuItem_Click(object sender, global::System.EventArgs e)
		{
			this.HideMainMenu();
			this.AbstainPrize(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AbstainPrize(global::System.Windows.Forms.IWin32Window owner)
		{
			// The frmWinner is built with true, and the main form reloads only if the dialog
			// reports an abstain change through IsAbstainChange.
			global::LuckyDraw.frmWinner frmWinner = new global::LuckyDraw.frmWinner(true);
			frmWinner.ShowDialog(owner);
			if (frmWinner.IsAbstainChange)
			{
				this.LoadPrizeAndPersons();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RightMenu_Opening(object sender, global::System.ComponentModel.CancelEventArgs e)
		{
			// While the jump timer runs, every context-menu item is disabled except the one whose
			// Name matches the looked-up string. Otherwise every item is enabled again, so the
			// state is reset each time the menu opens.
			if (this.JumpTimerEnabled)
			{
				foreach (global::System.Windows.Forms.ToolStripItem item in this.contextMenu.Items)
				{
					if (((string)get_Name(item)).Equals(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8342)))
					{
						continue;
					}
					set_Enabled(item, false);
				}
			}
			else
			{
				foreach (global::System.Windows.Forms.ToolStripItem item in this.contextMenu.Items)
				{
					set_Enabled(item, true);
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReloadMenuItem_Click(object sender, global::System.EventArgs e)
		{
			this.LoadPrizeAndPersons();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowFormMenu(bool autoHideMainMenu, bool showRightMenu)
		{
			// The handler is called directly with null arguments, so the visibility, the mouse
			// handler and the saved config are applied even when the check mark did not change.
			this.menuItem15.Checked = autoHideMainMenu;
			this.AutoHideMenuItem_CheckedChanged(null, null);
			if (showRightMenu)
			{
				// Assigning null removes the right-click menu from the form altogether.
				this.ContextMenuStrip = this.contextMenu;
			}
			else
			{
				this.ContextMenuStrip = null;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CheckRegister()
		{
			try
			{
				// The registration checks run first, and only their result is handed to the UI
				// thread. BeginInvoke queues HideRegisterLabel on the form's thread and returns
				// without waiting for it.
				bool isHide = CheckZhuCe();
				IsContinuCheckZhuCeForMain();
				frmMain.BoolSetter handler = new frmMain.BoolSetter(this.HideRegisterLabel);
				BeginInvoke(this, handler, new object[]
				{
					isHide
				});
			}
			catch (global::System.Exception ex)
			{
				// On failure only the message is logged and the label keeps its current
				// visibility.
				WriteLog(ex.Message);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideRegisterLabel(bool isHide)
		{
			try
			{
				// The label is shown when isHide is false. Any exception while setting it is
				// swallowed.
				this.label6.Visible = !isHide;
			}
			catch
			{
			}
		}

		public bool JumpTimerEnabled
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Reports the running state of jumpPanel; RightMenu_Opening uses it to lock the
				// context menu during a draw.
				return IsJumpTimerEnabled(this.jumpPanel);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearScreen(bool reloadPorson, bool reloadPrize)
		{
			// The flags are only ever set to true here. They mark the person and prize lists so
			// that the next load refetches them instead of reusing cached ones.
			if (reloadPorson)
			{
				global::LuckyDraw.Bll.Persons.ReloadNoWinnerList = true;
			}
			if (reloadPrize)
			{
				global::LuckyDraw.Bll.Prize.ReloadCurrentPrize = true;
			}
			this.SetPrizeLableInfo("", "", "", "", "");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPrizeLableInfo(string prizeItem, string prizeName, string prizeCount, string drawedPrize, string residuePrize)
		{
			this.label1.Text = prizeItem;
			this.label2.Text = prizeName;
			this.label3.Text = prizeCount;
			this.label4.Text = drawedPrize;
			this.label5.Text = residuePrize;
			// Every call also clears the prize picture and stops the jump panel, so setting the
			// labels ends any running animation.
			this.picDraw.Image = null;
			StopJumpPanel(this.jumpPanel);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowPrizeInfo()
		{
			if (this.currentPrize == null)
			{
				// With no current prize the labels are blanked without setting either reload flag.
				this.ClearScreen(false, false);
				return;
			}
			this.label1.Text = (string)get_PrizeItem(this.currentPrize);
			this.label2.Text = (string)get_PrizeName(this.currentPrize);
			// Each count label's Tag holds the format text the number is placed into. The
			// remaining count is the total minus the drawn count: with 10 prizes and 3 drawn, the
			// labels show 10, 3 and 7.
			this.label3.Text = (string)FormatString(get_Tag(this.label3).ToString(), GetPrizeCount(this.currentPrize));
			int drawedCount = GetDrawedPrizeCount(this.currentPrize);
			this.label4.Text = (string)FormatString(get_Tag(this.label4).ToString(), drawedCount);
			this.label5.Text = (string)FormatString(get_Tag(this.label5).ToString(), GetPrizeCount(this.currentPrize) - drawedCount);
			this.picDraw.Image = (global::System.Drawing.Image)GetPrizeImage(this.currentPrize);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EnterDrawMode_Click(object sender, global::System.EventArgs e)
		{
			if (!ValidPurview(LoginWay.Advance))
			{
				return;
			}
			// Entering draw mode takes away the context menu and main menu and shows the toolbar.
			// It also swaps the event wiring: the click handlers on two controls are detached, and
			// so is the form's KeyUp handler. ExitDrawMode_Click reverses each of these
			// steps, so the two methods must be changed together.
			this.ContextMenuStrip = null;
			set_Visible(this.contextMenu, false);
			this.menuStrip.Visible = false;
			this.toolStrip.Show();
			if (this.menuItem15.Checked)
			{
				// The auto-hide handler is detached so a pointer near the top cannot bring the
				// hidden menu back during draw mode.
				remove_MouseMove(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
			}
			remove_Click(this.button1, new global::System.EventHandler(this.btnDraw_Click));
			remove_Click(this.label6, new global::System.EventHandler(this.mnuAbout_Click));
			this.KeyUp -= new global::System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			// Layout controls get their editing events here; ExitDrawMode_Click cancels them with
			// ContrlBindCancelEvent.
			ContrlBindEvent(this.ctrlsLayout, this);
			this.InitSizeToolbar();
			set_ShowScrollText(this.jumpPanel, true);
			// The labels are filled with looked-up placeholder texts, and this call also stops the
			// jump panel.
			this.SetPrizeLableInfo(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8362), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8372), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8384), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8398), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8414));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ExitDrawMode_Click(object sender, global::System.EventArgs e)
		{
			// No permission check is made on exit. The menu and context menu are restored whatever
			// the auto-hide setting is.
			this.ContextMenuStrip = this.contextMenu;
			this.menuStrip.Visible = true;
			this.toolStrip.Hide();
			add_Click(this.button1, new global::System.EventHandler(this.btnDraw_Click));
			add_Click(this.label6, new global::System.EventHandler(this.mnuAbout_Click));
			this.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
			this.ctrlsLayout.ContrlBindCancelEvent(this);
			this.ReleaseSizeToolbarEvents();
			// Config is reloaded and the jump panel's graphics are rebuilt, so changes made in
			// draw mode take effect, and the scroll text is turned back off.
			this.ReloadConifig();
			InitGraphics(this.jumpPanel);
			set_ShowScrollText(this.jumpPanel, false);
		}
	}
}

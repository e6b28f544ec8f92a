namespace LuckyDraw
{
	public partial class frmMain : global::System.Windows.Forms.Form
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AdvanceMenuItem_Click(object b, global::System.EventArgs e)
		{
			this.HideMainMenu();
			if (GDpsGhWADOrwyN7j1xG(LoginWay.Advance))
			{
				object instance = s6aJs9Wn4bIgSRrMMAg();
				oP6yUNWJ9HcJyfJd6X5(instance);
				Xjmkl0W9buwXNl3tQDm(instance);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ImportExportMenuItem_Click(object b, global::System.EventArgs e)
		{
			if (GDpsGhWADOrwyN7j1xG(LoginWay.Advance))
			{
				new frmSysImportExport().ShowDialog(this);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MenuCommand_Click(object b, global::System.EventArgs e)
		{
			pn3xAO3nZZIPFp82y2A();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CreateShortcutMenuItem_Click(object b, global::System.EventArgs e)
		{
			global::LuckyDraw.Bll.LuckyShortcut.CreateShortcut();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowMainMenuItem_Click(object b, global::System.EventArgs e)
		{
			// Showing the main menu turns off auto-hide and detaches the mouse handler so the menu
			// is not hidden again on the next mouse move.
			this.E133Buajlt.Visible = this.U1h31bxDdV.Checked;
			if (this.U1h31bxDdV.Checked)
			{
				this.yyn3O8MfRS.Checked = false;
				tvNcRIWyxEg6s528BLF(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AutoHideMenuItem_CheckedChanged(object b, global::System.EventArgs e)
		{
			if (this.yyn3O8MfRS.Checked)
			{
				this.E133Buajlt.Visible = false;
				// Auto-hide hides the menu immediately and attaches the mouse handler so it
				// reappears when the pointer moves over its area. The setting is then written to
				// the main config.
				OA0WwvW6F8DTHRKVCuh(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
			}
			else
			{
				this.E133Buajlt.Visible = true;
				tvNcRIWyxEg6s528BLF(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
			}
			n2Pim6WSpaQEgARUXjm(global::LuckyDraw.Bll.MainConfigs.Config, this.yyn3O8MfRS.Checked);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void MainMenuAutoHide_Mouse(object b, global::System.Windows.Forms.MouseEventArgs e)
		{
			// The menu shows only while the pointer is inside the menu strip's width and height
			// measured from the form's origin. Reaching either bound hides it.
			if (DZxXBQWQ8YN5DWttwL3(e) >= wGD1wrWDUSLHHoIellg(this.E133Buajlt) || y4wcBiWiLQwNVoEY7TV(e) >= ubZIJ0WFJLivtMvtC1v(this.E133Buajlt))
			{
				this.E133Buajlt.Visible = false;
			}
			else
			{
				this.E133Buajlt.Visible = true;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideMainMenu()
		{
			// The menu is never hidden on the application's first run, even with auto-hide on, so
			// it stays reachable on first launch.
			if (this.yyn3O8MfRS.Checked && !global::LuckyDraw.Bll.MainConfigs.Config.IsFirstRunApp)
			{
				this.E133Buajlt.Visible = false;
			}
		}

		public int SpecifyPrizeID
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.vR333B31Ge;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.vR333B31Ge = value;
			}
		}

		public static frmMain Instance
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The single form is created lazily on first access. This is not thread-safe, so
				// it should be reached from the UI thread only.
				if (frmMain.a8e3pmwIFX == null)
				{
					frmMain.a8e3pmwIFX = new frmMain();
				}
				return frmMain.a8e3pmwIFX;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CancelWinnerMenuItem_Click(object b, global::System.EventArgs e)
		{
			this.HideMainMenu();
			// The prize and person lists are reloaded only when the dialog returns OK.
			if (new global::LuckyDraw.frmWinnerCancel().ShowDialog(this) == global::System.Windows.Forms.DialogResult.OK)
			{
				this.LoadPrizeAndPersons();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DeleteHistoryMenuItem_Click(object b, global::System.EventArgs e)
		{
			// Deleting history requires an Advance-level login; without it the handler returns
			// before either confirmation is shown.
			if (!GDpsGhWADOrwyN7j1xG(LoginWay.Advance))
			{
				return;
			}
			// Two separate Yes/No prompts must both be answered Yes, and each defaults to No
			// (Button2), so a stray Enter keypress cancels instead of deleting.
			if (global::System.Windows.Forms.MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8214), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8272), global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Exclamation, global::System.Windows.Forms.MessageBoxDefaultButton.Button2) == global::System.Windows.Forms.DialogResult.Yes
				&& global::System.Windows.Forms.MessageBox.Show(this, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8280), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8272), global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Asterisk, global::System.Windows.Forms.MessageBoxDefaultButton.Button2) == global::System.Windows.Forms.DialogResult.Yes)
			{
				// The in-memory state is reset before the log is cleared: the person lists and
				// current prize are flagged for reload, the labels are blanked, and any specified
				// prize is dropped (0).
				wuEFqOWgaxAk9g4ydkV(new global::LuckyDraw.Bll.Persons());
				this.ClearScreen(true, true);
				this.SpecifyPrizeID = 0;
				global::LuckyDraw.Bll.DoLog.DeleteHistory();
			}
			// Runs whether or not the deletion was confirmed, so it also runs when either prompt
			// is answered No.
			zXlNJuWqd82brC07aSR();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FastAddPrizeMenuItem_Click(object b, global::System.EventArgs e)
		{
			this.HideMainMenu();
			if (new global::LuckyDraw.frmPrizeFastAdd().ShowDialog(this) == global::System.Windows.Forms.DialogResult.OK)
			{
				this.LoadPrizeAndPersons();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AbstainPrizeMenuItem_Click(object b, global::System.EventArgs e)
		{
			this.HideMainMenu();
			this.AbstainPrize(this);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void AbstainPrize(global::System.Windows.Forms.IWin32Window owner)
		{
			global::LuckyDraw.frmWinner frmWinner = new global::LuckyDraw.frmWinner(true);
			frmWinner.ShowDialog(owner);
			// The prize list is reloaded only when the dialog reports an abstain change, not
			// whenever it closes.
			if (frmWinner.IsAbstainChange)
			{
				this.LoadPrizeAndPersons();
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RightMenu_Opening(object b, global::System.ComponentModel.CancelEventArgs e)
		{
			// While the jump timer runs, every context-menu item except the one whose value
			// matches the fixed key is disabled. Only that item stays usable during a draw; all
			// items are re-enabled once the timer stops.
			if (this.JumpTimerEnabled)
			{
				foreach (global::System.Windows.Forms.ToolStripItem item in this.hnb36uAqib.Items)
				{
					if (((string)spF6X4WcqjPcNyK8kk2(item)).Equals(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8342)))
					{
						continue;
					}
					A4eqm4WNYJnMDsRA1dN(item, false);
				}
			}
			else
			{
				foreach (global::System.Windows.Forms.ToolStripItem item in this.hnb36uAqib.Items)
				{
					A4eqm4WNYJnMDsRA1dN(item, true);
				}
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ReloadMenuItem_Click(object b, global::System.EventArgs e)
		{
			this.LoadPrizeAndPersons();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowFormMenu(bool autoHideMainMenu, bool showRightMenu)
		{
			this.yyn3O8MfRS.Checked = autoHideMainMenu;
			// Called directly with null sender and args so the menu visibility, the mouse handler
			// and the saved setting all follow the new checked state. The handler must not rely on
			// its arguments.
			this.AutoHideMenuItem_CheckedChanged(null, null);
			bool flag2 = showRightMenu;
			if (flag2)
			{
				this.ContextMenuStrip = this.hnb36uAqib;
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
				bool isHide = zAowcH35wxd5GZWCVTs();
				NwZ1y9WGXqIplVE0XZI();
				frmMain.sL4pHCgSJBbbm6iTaT handler = new frmMain.sL4pHCgSJBbbm6iTaT(this.HideRegisterLabel);
				// The register check result is passed to HideRegisterLabel through the invoking
				// delegate, so the label is changed on the control's own thread even when this
				// runs elsewhere.
				BQF2PyW2xxYddT4MxHW(this, handler, new object[]
				{
					isHide
				});
			}
			catch (global::System.Exception ex)
			{
				pR89hfW5QgWetJs7JiU(ex.Message);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideRegisterLabel(bool isHide)
		{
			// Failures while setting label visibility are swallowed, for example when the form is
			// already disposed.
			try
			{
				this.Jd0Y6RTs05.Visible = !isHide;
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
				return TiUZE13ORbO0E4C0C8U(this.jhU370V8RP);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ClearScreen(bool reloadPorson, bool reloadPrize)
		{
			if (reloadPorson)
			{
				global::LuckyDraw.Bll.Persons.ReloadNoWinnerList = true;
			}
			if (reloadPrize)
			{
				global::LuckyDraw.Bll.Prize.ReloadCurrentPrize = true;
			}
			// Blanks all five labels and the image; the jump timer is also stopped in
			// SetPrizeLableInfo.
			this.SetPrizeLableInfo("", "", "", "", "");
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void SetPrizeLableInfo(string prizeItem, string prizeName, string prizeCount, string drawedPrize, string residuePrize)
		{
			this.fok30oC1As.Text = prizeItem;
			this.zwx3tbhAbm.Text = prizeName;
			this.YCx3XZZXdT.Text = prizeCount;
			this.RdA3aFEbKr.Text = drawedPrize;
			this.gPn3HoA06g.Text = residuePrize;
			this.rpG3Ph9igr.Image = null;
			NSjij73dlJPKrNt6d3W(this.jhU370V8RP);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ShowPrizeInfo()
		{
			// When there is no current prize the labels are cleared without setting the reload
			// flags.
			if (this.ybx3DTBEEN == null)
			{
				this.ClearScreen(false, false);
				return;
			}
			this.fok30oC1As.Text = sUpbtAWmT6XGNOjCawn(this.ybx3DTBEEN);
			this.zwx3tbhAbm.Text = UQaC8wWXRMbCRnFqV5n(this.ybx3DTBEEN);
			// Each count label's existing value is used as the format pattern and filled with the
			// number. Remaining equals the total minus those already drawn, for example 10 total
			// and 3 drawn shows 7.
			this.YCx3XZZXdT.Text = jAgkR53mt6bOBDnmiLg(YryWaPWM8HmCr41LCgs(this.YCx3XZZXdT).ToString(), (object)sf4jlM3LjL0iFJ8hRv9(this.ybx3DTBEEN));
			int num = P1is0MWZM0cCgFDvX6H(this.ybx3DTBEEN);
			this.RdA3aFEbKr.Text = jAgkR53mt6bOBDnmiLg(YryWaPWM8HmCr41LCgs(this.RdA3aFEbKr).ToString(), (object)num);
			this.gPn3HoA06g.Text = jAgkR53mt6bOBDnmiLg(YryWaPWM8HmCr41LCgs(this.gPn3HoA06g).ToString(), (object)(sf4jlM3LjL0iFJ8hRv9(this.ybx3DTBEEN) - num));
			this.rpG3Ph9igr.Image = asoZ63Wdt12pUA4ZLuy(this.ybx3DTBEEN);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EnterDrawMode_Click(object b, global::System.EventArgs e)
		{
			// Draw mode can only be entered with an Advance-level login.
			if (!GDpsGhWADOrwyN7j1xG(LoginWay.Advance))
			{
				return;
			}
			// Entering draw mode takes away the context menu and main menu and shows the toolbar.
			// It also swaps the event wiring: the click handlers on two controls are attached, and
			// the form's KeyUp handler is detached. ExitDrawMode_Click reverses each of these
			// steps, so the two methods must be changed together.
			this.ContextMenuStrip = null;
			qecg0oWt8uAXDWg0w7Q(this.hnb36uAqib, false);
			this.E133Buajlt.Visible = false;
			this.cVg3kcVc1s.Show();
			if (this.yyn3O8MfRS.Checked)
			{
				tvNcRIWyxEg6s528BLF(this, new global::System.Windows.Forms.MouseEventHandler(this.MainMenuAutoHide_Mouse));
			}
			wsnrKFWhLR4qJNBJfrW(this.h5Y3NnwYr9, new global::System.EventHandler(this.PPrDaZGTZ4));
			wsnrKFWhLR4qJNBJfrW(this.Jd0Y6RTs05, new global::System.EventHandler(this.cYZDHdR0N8));
			this.KeyUp -= new global::System.Windows.Forms.KeyEventHandler(this.fyKDrMqa7s);
			s3DNXoWrCkoUhANZRqD(this.au73y5kScO, this);
			this.S8XDEg9ZDE();
			// The jump timer state is set on before the labels are filled with the draw-mode
			// captions.
			alVIZ1WvgkehgLfCVpF(this.jhU370V8RP, true);
			this.SetPrizeLableInfo(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8362), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8372), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8384), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8398), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(8414));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ExitDrawMode_Click(object b, global::System.EventArgs e)
		{
			// Restores the admin mode state in reverse of EnterDrawMode_Click. The config is
			// reloaded before the timer state is reset.
			this.ContextMenuStrip = this.hnb36uAqib;
			this.E133Buajlt.Visible = true;
			this.cVg3kcVc1s.Hide();
			uGL24OWLCbahWoKEWXs(this.h5Y3NnwYr9, new global::System.EventHandler(this.PPrDaZGTZ4));
			uGL24OWLCbahWoKEWXs(this.Jd0Y6RTs05, new global::System.EventHandler(this.cYZDHdR0N8));
			this.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.fyKDrMqa7s);
			this.au73y5kScO.ContrlBindCancelEvent(this);
			this.Kt1D86GjJo();
			this.ReloadConifig();
			sX4PY5WP4bJq517306l(this.jhU370V8RP);
			alVIZ1WvgkehgLfCVpF(this.jhU370V8RP, false);
		}
	}
}

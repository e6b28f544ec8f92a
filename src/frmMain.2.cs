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
            LuckyDraw.Bll.ShortKey shortKey = LuckyDraw.Bll.MainConfigs.Config.ShortKey;

            // The start and stop keys are checked before the guard below, so they still work while
            // a draw is running.
            if (e.KeyCode == shortKey.StartDrawKey || e.KeyCode == S9i65r3745jfXOR7lCo(shortKey))
            {
                if (yERgxe3eSi6ULiudJa6(h5Y3NnwYr9))
                {
                    ToggleDrawByKey(e.KeyCode);
                }
            }

            // Every other shortcut is ignored while h5Y3NnwYr9 fails the check or while the draw
            // is running, so the screen cannot change during a draw.
            if (!yERgxe3eSi6ULiudJa6(h5Y3NnwYr9) || TiUZE13ORbO0E4C0C8U(jhU370V8RP))
            {
                return;
            }

            if (e.Control && e.KeyCode == Keys.W)
            {
                affDVYe9OY(null, null);
                return;
            }
            if (e.Control && e.KeyCode == Keys.D)
            {
                this.WindowState = FormWindowState.Minimized;
                return;
            }
            if (uCuYNC3olCjFlJWCYLm(e) && e.KeyCode == shortKey.ChoosePrize)
            {
                RK48Wo3WVpDRL25ABxj(new LuckyDraw.Bll.LayoutContextMenu(), ((System.Windows.Forms.Screen)Qi4jiS33shJHGG0w7yL(this)).Bounds.Size);
                return;
            }
            if (uCuYNC3olCjFlJWCYLm(e) && e.KeyCode == Keys.O)
            {
                pn3xAO3nZZIPFp82y2A();
                return;
            }
            if (uCuYNC3olCjFlJWCYLm(e) && e.KeyCode == Keys.Q)
            {
                axHD2dfjoZ(null, null);
                return;
            }
            if (uCuYNC3olCjFlJWCYLm(e) && e.KeyCode == CAJvyR3JvRq6Yt8MCfp(shortKey))
            {
                Oc8DArP7SX(null, null);
                return;
            }
            // Ctrl-style modifier plus the second modifier plus Delete replaces the fixed winners
            // and the blacklist with new instances and cancels the blacklist.
            if (uCuYNC3olCjFlJWCYLm(e) && WDn7hD39hMCp42e3bxu(e) && e.KeyCode == Keys.Delete)
            {
                mZosnH3yQnTD6rpuyP3(new LuckyDraw.Bll.FixWinners());
                a0H6Gv36ba1EvUrSrcT(new LuckyDraw.Bll.Blackers());
                OSN3vafORg.CancelBlack(null);
                return;
            }
            if (e.KeyCode == shortKey.PreviewPrize)
            {
                LuckyDraw.Bll.Prize.ReloadCurrentPrize = true;
                LoadPrizeAndPersons();
                return;
            }
            if (e.KeyCode == dyhN8foz5IMogLM43V5(shortKey))
            {
                hBED0F1HbB(kbeYvWrBjO, null);
                return;
            }
            if (e.KeyCode == ygNLHqoVuC5rUNecAmu(shortKey))
            {
                hBED0F1HbB(arD3AyJEgR, null);
                return;
            }
            if (e.KeyCode == RqoubH3SvnZPDYRXOD1(shortKey))
            {
                hBED0F1HbB(LQ23qkaUA4, null);
                return;
            }
            if (e.KeyCode == BCZXZi3TdcIrZQ8u0tl(shortKey))
            {
                hBED0F1HbB(YIT3gZTNGb, null);
                return;
            }
            // This key acts only without Control, so a Control chord with the same key can be used
            // elsewhere.
            if (!e.Control && e.KeyCode == EjXvaeoxhIS3UWeUtlP(shortKey))
            {
                hBED0F1HbB(UKn39MPfZs, null);
                return;
            }
            if (e.KeyCode == shortKey.CeremonyMusic)
            {
                nF9DXywIBA(null, null);
                return;
            }
            if (e.KeyCode == AJPQnp3AhWDqVTqPO0j(shortKey))
            {
                CDFDCO1K5a(null, null);
                return;
            }
            if (e.KeyCode == Vh8ABL3QWjrh1qmCgo3(shortKey))
            {
                new frmScene(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(6852), GGHi403Dt40AeW3iybC(this), this.WindowState == FormWindowState.Maximized).ShowDialog(this);
                return;
            }
            // Escape acts only when yyn3O8MfRS passes the check; it is unchecked first and then
            // its handler runs.
            if (e.KeyCode == Keys.Escape && lGVY3b3Bw7h2P9WlpLV(yyn3O8MfRS))
            {
                yyn3O8MfRS.Checked = false;
                Gs5DZ72oiJ(null, null);
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void ToggleDrawByKey(Keys key)
        {
            // A disabled control blocks both starting and stopping.
            if (!h5Y3NnwYr9.Enabled)
            {
                return;
            }

            LuckyDraw.Bll.ShortKey shortKey = LuckyDraw.Bll.MainConfigs.Config.ShortKey;
            // When start and stop share one key, that key toggles between them based on whether
            // the draw is running; otherwise each key does only its own action.
            if (Gp01nC3IbLHQ0eKNfhX(shortKey) == S9i65r3745jfXOR7lCo(shortKey))
            {
                if (!TiUZE13ORbO0E4C0C8U(jhU370V8RP))
                {
                    scsDUkwrWv();
                }
                else
                {
                    w6PDdm5Mds();
                }
                return;
            }

            if (key == shortKey.StartDrawKey)
            {
                scsDUkwrWv();
            }
            else if (key == S9i65r3745jfXOR7lCo(shortKey))
            {
                w6PDdm5Mds();
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public bool LoadPrizeAndPersons()
        {
            // The licence warning is skipped when Qfj4Or3gcUflEkGl6MJ returns true or the state is
            // 0; states 1 and 2 each have their own message, and any other value shows none.
            if (!Qfj4Or3gcUflEkGl6MJ() && LuckyDraw.Bll.Crypto.IsRegistSuccessedType != 0)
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
                    // The default button is No, so a stray Enter cancels the load; answering Yes
                    // sets the state to 0, so the warning does not appear again.
                    if (System.Windows.Forms.MessageBox.Show(this, message, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7032), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return false;
                    }
                    LuckyDraw.Bll.Crypto.IsRegistSuccessedType = 0;
                }
            }

            LlNHMU3qfh889Ps16We();
            KLiTEE3CdZVbDQmy6UA();
            LuckyDraw.Bll.Blackers.ExistBlack();
            LuckyDraw.Bll.Prize.IsExistGroupName();
            // Each step may stop the load, and the caller then gets false.
            if (!KmtD6wfQyh())
            {
                return false;
            }
            if (!LoadNoWinnerList((string)aDUxAA3EtJcCiMUoPQ3(ybx3DTBEEN)))
            {
                return false;
            }
            // When the batch asks for more people than are still eligible, it is cut down to the
            // eligible count, e.g. a batch of 10 with 7 people left becomes 7, so one draw never
            // needs more names than the list holds.
            if (ybx3DTBEEN.BatchItems[tcschO30upYkYlYwUEn(ybx3DTBEEN)] > jIR34hYB6y.Count)
            {
                ybx3DTBEEN.BatchItems[tcschO30upYkYlYwUEn(ybx3DTBEEN)] = jIR34hYB6y.Count;
            }
            return true;
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private bool LoadNoWinnerList(string groupName)
        {
            // The eligible list is fetched again when a flag asks for it, when fixed winners,
            // blacklisted people or a group name are in play, when the list is empty, or when the
            // value read from OSN3vafORg is over 6000 while fewer than 3000 people are held;
            // otherwise the cached list is reused.
            bool reload = LuckyDraw.Bll.Persons.ReloadNoWinnerList
                || LuckyDraw.Bll.FixWinners.HaveFixWinner
                || LuckyDraw.Bll.Blackers.HaveBlacker
                || LuckyDraw.Bll.Prize.HaveGroupName
                || jIR34hYB6y.Count == 0
                || (X6g9fZ3NLr54rrxNhxh(OSN3vafORg) > 6000 && jIR34hYB6y.Count < 3000);

            if (reload)
            {
                jIR34hYB6y = OSN3vafORg.GetTopNoWinnerList(LuckyDraw.Bll.MainConfigs.Config.PrivacySet, groupName);
                jhU370V8RP.Title = string.Empty;
                if (LuckyDraw.Bll.Prize.HaveGroupName)
                {
                    LuckyDraw.Bll.Persons.ReCalcJumpFontSize = true;
                }
                if (OSN3vafORg.errorInfo != string.Empty)
                {
                    kfo5BY32Xu60iqPWfV2(string.Concat(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7044), OSN3vafORg.errorInfo));
                    return false;
                }
                // The reload flag is cleared only after a load without error, so a failed load is
                // tried again on the next call.
                LuckyDraw.Bll.Persons.ReloadNoWinnerList = false;
            }

            // From here on nobody can be drawn, and the checks below pick the message that
            // explains why.
            if (jIR34hYB6y.Count != 0)
            {
                return true;
            }

            bool flag = zAowcH35wxd5GZWCVTs();
            LuckyDraw.Bll.ShortKey shortKey = LuckyDraw.Bll.MainConfigs.Config.ShortKey;

            if (!OSN3vafORg.IsExists())
            {
                kfo5BY32Xu60iqPWfV2(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7078));
                hBED0F1HbB(LQ23qkaUA4, null);
                return false;
            }
            // With 30 or more winners and zflag false, the draw stops here and shows a message
            // naming the key from ygNLHqoVuC5rUNecAmu.
            if (!flag && OSN3vafORg.GetWinnerTotal() >= 30)
            {
                kfo5BY32Xu60iqPWfV2(string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7114), (object)ygNLHqoVuC5rUNecAmu(shortKey)));
                return false;
            }
            if (OSN3vafORg.GetNoWinnerTotal() <= 0)
            {
                kfo5BY32Xu60iqPWfV2(string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7494), (object)ygNLHqoVuC5rUNecAmu(shortKey)));
                return false;
            }

            if (IcfMMl3Xf6Zq8d2D5Dr(xm93lXDYAE, ybx3DTBEEN.ID, groupName))
            {
                kfo5BY32Xu60iqPWfV2(string.Concat(xm93lXDYAE.ErrorInfo, string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7352), gU1oi9osJwDRws1FN3T(shortKey.StartDrawKey))));
            }
            else
            {
                kfo5BY32Xu60iqPWfV2(string.Concat(xm93lXDYAE.ErrorInfo, string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(7252), gU1oi9osJwDRws1FN3T(Gp01nC3IbLHQ0eKNfhX(shortKey)))));
            }
            mOqHko3ZBQqCNXtb90I(xm93lXDYAE, nWwGAZ3MJtiOreyifRY(ybx3DTBEEN));
            // The current prize is marked for reload so the next call picks up any change made
            // after this message.
            LuckyDraw.Bll.Prize.ReloadCurrentPrize = true;
            return false;
        }
    }
}

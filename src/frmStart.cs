/*
 * A launcher window whose buttons open the participant, prize and winner dialogs, move the shared
 * draw window between two screens, and forward abstain requests to it. One instance is kept in a
 * static field, created lazily by GetInstance and reachable through the static members. Each click
 * handler first moves focus to an off-screen button so no visible button keeps the focus
 * rectangle. The participant and prize dialogs open only after the login check passes.
 */
using System;
using System.Windows.Forms;
using LuckyDraw.Properties;
using LuckyDraw.Bll;
using System.Drawing;

namespace LuckyDraw
{
    public class frmStart : Form
    {
        /// <summary>
        /// Shared by GetInstance, InstanceIsNotNull and SetButtonEnabled; GetInstance replaces it
        /// once the form has been disposed.
        /// </summary>
        private static frmStart instance = null;
        private System.ComponentModel.IContainer components;
        private Button btnAddPerson;
        private Button btnViewList;
        private Button btnViewWinnerList;
        private Button btnStart;
        private ToolTip toolTip1;
        private Button btnMaximize;
        private Button btnNull;
        private Button btnAbstain;

        public frmStart()
        {
            this.InitializeComponent();
        }

        private void frmStart_Load(object sender, EventArgs e)
        {
            // Matching the pressed and hover colours to the form background stops the flat button
            // from flashing a highlight.
            this.btnMaximize.FlatAppearance.MouseDownBackColor = this.BackColor;
            this.btnMaximize.FlatAppearance.MouseOverBackColor = this.BackColor;
            // Moves the focus sink above the client area so it can still take focus but stays out
            // of sight.
            this.btnNull.Top = -100;
        }

        private void btn_Click(object sender, EventArgs e)
        {
            this.btnNull.Focus();
            Form form = null;
            // Branches on the sender's Name string, so these literals must match the Name values
            // set in InitializeComponent.
            string buttonName = ((Button)sender).Name;
            if (buttonName == "btnAddPerson")
            {
                if (frmLogin.ValidPurview(LoginWay.Advance))
                {
                    form = new frmPerson();
                }
            }
            else if (buttonName == "btnViewList")
            {
                if (frmLogin.ValidPurview(LoginWay.Advance))
                {
                    form = new frmPrize();
                }
            }
            else if (buttonName == "btnViewWinnerList")
            {
                form = new frmWinner();
            }
            // form stays null when the login check fails or another button is clicked, so nothing
            // opens.
            if (form != null)
            {
                form.ShowDialog(this);
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            this.btnNull.Focus();
            // With a single screen the click does nothing and the text stays "Start".
            if (Screen.AllScreens.Length <= 1)
            {
                return;
            }
            // The saved state is reused by the Stop branch, and the window is set to Normal before
            // its Location is moved.
            FormWindowState windowState = frmMain.Instance.WindowState;
            frmMain.Instance.WindowState = FormWindowState.Normal;
            // Only two screens are considered. Any screen other than AllScreens[0] counts as index
            // 1, so with three screens a launcher on the third gives currentIndex 1 and otherIndex
            // 0.
            int currentIndex = Screen.FromControl(this).Equals(Screen.AllScreens[0]) ? 0 : 1;
            int otherIndex = (currentIndex == 0) ? 1 : 0;
            // The button text holds the toggle state. Start sends the draw window to the other
            // screen, and Stop brings it back here.
            if (this.btnStart.Text.Equals("Start"))
            {
                this.btnStart.FlatStyle = FlatStyle.Flat;
                this.btnStart.Text = "Stop";
                frmMain.Instance.Location = Screen.AllScreens[otherIndex].Bounds.Location;
                frmMain.Instance.WindowState = MainConfigs.Config.FullScreen ? FormWindowState.Maximized : FormWindowState.Normal;
            }
            else
            {
                this.btnStart.FlatStyle = FlatStyle.Standard;
                this.btnStart.Text = "Start";
                frmMain.Instance.Location = Screen.AllScreens[currentIndex].Bounds.Location;
                frmMain.Instance.WindowState = windowState;
                // Ends with the draw window minimized on the launcher's screen.
                frmMain.Instance.WindowState = FormWindowState.Minimized;
            }
        }

        private void btnMaximize_Click(object sender, EventArgs e)
        {
            this.btnNull.Focus();
            // Focusing is skipped only when there is one screen and full-screen mode is on.
            if ((Screen.AllScreens.Length > 1) || !MainConfigs.Config.FullScreen)
            {
                frmMain.Instance.Focus();
            }
        }

        private void btnAbstain_Click(object sender, EventArgs e)
        {
            this.btnNull.Focus();
            frmMain.Instance.AbstainPrize(this);
        }

        public void SetButtonActiveState(bool mainFormIsActived)
        {
            if (mainFormIsActived)
            {
                this.btnMaximize.Image = Resources.DrawWindowActive;
            }
            else
            {
                this.btnMaximize.Image = Resources.DrawWindow;
            }
        }

        public static frmStart GetInstance()
        {
            if ((instance == null) || instance.IsDisposed)
            {
                instance = new frmStart();
            }
            return instance;
        }

        public static bool InstanceIsNotNull
        {
            get
            {
                return ((instance != null) && !instance.IsDisposed);
            }
        }

        /// <summary>
        /// Does nothing before the first GetInstance. btnAbstain and btnMaximize keep their current
        /// state.
        /// </summary>
        public static void SetButtonEnabled(bool enabled)
        {
            if (instance == null)
            {
                return;
            }
            instance.btnAddPerson.Enabled = enabled;
            instance.btnViewList.Enabled = enabled;
            instance.btnStart.Enabled = enabled;
            instance.btnViewWinnerList.Enabled = enabled;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnViewWinnerList = new Button();
            this.btnViewList = new Button();
            this.btnStart = new Button();
            this.btnAddPerson = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.btnMaximize = new Button();
            this.btnNull = new Button();
            this.btnAbstain = new Button();
            this.SuspendLayout();
            this.btnViewWinnerList.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnViewWinnerList.Font = new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnViewWinnerList.Image = Resources.WinnerList;
            this.btnViewWinnerList.ImageAlign = ContentAlignment.TopCenter;
            this.btnViewWinnerList.Location = new Point(0x1aa, 0x1f);
            this.btnViewWinnerList.Name = "btnViewWinnerList";
            this.btnViewWinnerList.Size = new Size(0x7a, 0x7d);
            this.btnViewWinnerList.TabIndex = 3;
            this.btnViewWinnerList.Text = "Winners";
            this.btnViewWinnerList.TextAlign = ContentAlignment.BottomCenter;
            this.btnViewWinnerList.UseVisualStyleBackColor = true;
            this.btnViewWinnerList.Click += new EventHandler(this.btn_Click);
            this.btnViewList.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnViewList.Font = new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnViewList.Image = Resources.PrizeList;
            this.btnViewList.ImageAlign = ContentAlignment.TopCenter;
            this.btnViewList.Location = new Point(0x9c, 0x1f);
            this.btnViewList.Name = "btnViewList";
            this.btnViewList.Size = new Size(0x7a, 0x7d);
            this.btnViewList.TabIndex = 2;
            this.btnViewList.Text = "Prizes";
            this.btnViewList.TextAlign = ContentAlignment.BottomCenter;
            this.btnViewList.UseVisualStyleBackColor = true;
            this.btnViewList.Click += new EventHandler(this.btn_Click);
            this.btnStart.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnStart.FlatAppearance.BorderColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.btnStart.Font = new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnStart.Image = Resources.StartDraw;
            this.btnStart.ImageAlign = ContentAlignment.TopCenter;
            this.btnStart.Location = new Point(0x15, 0xbb);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(0x7a, 0x7d);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Start";
            this.btnStart.TextAlign = ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnStart, "Show the draw window on the second screen");
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            this.btnAddPerson.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAddPerson.Font = new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnAddPerson.Image = Resources.AddPerson;
            this.btnAddPerson.ImageAlign = ContentAlignment.TopCenter;
            this.btnAddPerson.Location = new Point(0x15, 0x1f);
            this.btnAddPerson.Name = "btnAddPerson";
            this.btnAddPerson.Size = new Size(0x7a, 0x7d);
            this.btnAddPerson.TabIndex = 1;
            this.btnAddPerson.Text = "Participants";
            this.btnAddPerson.TextAlign = ContentAlignment.BottomCenter;
            this.btnAddPerson.UseVisualStyleBackColor = true;
            this.btnAddPerson.Click += new EventHandler(this.btn_Click);
            this.btnMaximize.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnMaximize.FlatAppearance.BorderSize = 0;
            this.btnMaximize.FlatStyle = FlatStyle.Flat;
            this.btnMaximize.Font = new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnMaximize.Image = Resources.DrawWindow;
            this.btnMaximize.ImageAlign = ContentAlignment.TopCenter;
            this.btnMaximize.Location = new Point(0x9c, 0xbc);
            this.btnMaximize.Name = "btnMaximize";
            this.btnMaximize.Size = new Size(0x87, 0x7d);
            this.btnMaximize.TabIndex = 5;
            this.btnMaximize.Text = "Draw Window";
            this.btnMaximize.TextAlign = ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.btnMaximize, "Bring the draw window to the front");
            this.btnMaximize.UseVisualStyleBackColor = true;
            this.btnMaximize.Click += new EventHandler(this.btnMaximize_Click);
            this.btnNull.FlatAppearance.BorderSize = 0;
            this.btnNull.FlatStyle = FlatStyle.Flat;
            this.btnNull.Location = new Point(0, 2);
            this.btnNull.Name = "btnNull";
            this.btnNull.Size = new Size(0x57, 0x17);
            this.btnNull.TabIndex = 0;
            this.btnNull.Text = "Null";
            this.btnNull.UseVisualStyleBackColor = true;
            this.btnAbstain.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnAbstain.FlatAppearance.BorderColor = Color.FromArgb(0xe0, 0xe0, 0xe0);
            this.btnAbstain.Font = new Font("SimSun", 14.25f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnAbstain.Image = Resources.Abstain;
            this.btnAbstain.ImageAlign = ContentAlignment.TopCenter;
            this.btnAbstain.Location = new Point(0x123, 0x1f);
            this.btnAbstain.Name = "btnAbstain";
            this.btnAbstain.Size = new Size(0x7a, 0x7d);
            this.btnAbstain.TabIndex = 4;
            this.btnAbstain.Text = "Abstain";
            this.btnAbstain.TextAlign = ContentAlignment.BottomCenter;
            this.btnAbstain.UseVisualStyleBackColor = true;
            this.btnAbstain.Click += new EventHandler(this.btnAbstain_Click);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x237, 0x14c);
            this.Controls.Add(this.btnNull);
            this.Controls.Add(this.btnViewWinnerList);
            this.Controls.Add(this.btnViewList);
            this.Controls.Add(this.btnMaximize);
            this.Controls.Add(this.btnAbstain);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnAddPerson);
            this.Name = "frmStart";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Lucky Draw";
            this.Load += new EventHandler(this.frmStart_Load);
            this.ResumeLayout(false);
        }
    }
}

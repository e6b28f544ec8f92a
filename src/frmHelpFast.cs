using System;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// The help shown at start-up. It stays away once the user ticks the box: MainValid shows it
    /// only while IsShowHelpForm in app.config is empty.
    /// </summary>
    public partial class frmHelpFast : frmHelps
    {
        public frmHelpFast()
        {
            InitializeComponent();
        }

        private void frmHelpFast_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.chkNotShow.Checked)
            {
                new AppConfigPro("app.config").AppConfigSet("IsShowHelpForm", bool.TrueString);
            }
        }
    }
}

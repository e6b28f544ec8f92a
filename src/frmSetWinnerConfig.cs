/*
 * Edits one flag: on load the box is checked from FixWinners.IsRandom(), and OK stores it as "1"
 * or "0" under the FixWinnerRandom config key.
 */
using System;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// 设定中奖人的选项：预设的中奖人是否随机抽取（config 表的 FixWinnerRandom）
    /// </summary>
    public partial class frmSetWinnerConfig : Form
    {
        public frmSetWinnerConfig()
        {
            InitializeComponent();
        }

        private void frmSetWinnerConfig_Load(object sender, EventArgs e)
        {
            chkRandom.Checked = FixWinners.IsRandom();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Config.Update("FixWinnerRandom", chkRandom.Checked ? "1" : "0");
            // Assigning DialogResult closes the modal dialog with OK; Cancel saves nothing.
            DialogResult = DialogResult.OK;
        }
    }
}

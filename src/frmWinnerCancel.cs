/*
 * Removes winners at three scopes: one round of a prize, a whole prize, or every prize. Loading
 * fills the prize list, and each prize selection refills the round list from the Winners table.
 * Each cancel button asks for confirmation, calls Persons.CancelWinners with the matching
 * arguments, and sets the result to OK, which closes a form shown with ShowDialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// 取消中奖：取消某奖项某一轮、某奖项或全部的中奖人员。取消后返回 OK，主窗口重新加载奖项和人员。
    /// </summary>
    public partial class frmWinnerCancel : Form
    {
        public frmWinnerCancel()
        {
            InitializeComponent();
        }

        private void frmWinnerCancel_Load(object sender, EventArgs e)
        {
            try
            {
                // Each item pairs the prize ID with its display name, and SelectedPrizeID parses
                // that ID back.
                foreach (DataRow row in new Prize().GetList().Rows)
                {
                    cboPrize.Items.Add(new ListItem(row["ID"], Prize.FormatPrizeName(row["PrizeItem"].ToString(), row["PrizeName"].ToString())));
                }
                // Selecting index 0 raises SelectedIndexChanged, which loads the rounds. With no
                // prizes, the per-prize buttons are disabled because SelectedPrizeID needs a
                // selected item.
                if (cboPrize.Items.Count > 0)
                {
                    cboPrize.SelectedIndex = 0;
                }
                else
                {
                    btnCancelRound.Enabled = false;
                    btnCancelPrize.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private int SelectedPrizeID
        {
            get { return int.Parse(((ListItem)cboPrize.SelectedItem).Value); }
        }

        /// <summary>
        /// 列出所选奖项已抽的轮次，默认选中最后一轮
        /// </summary>
        private void cboPrize_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboRound.Items.Clear();
            // Rounds come back in ascending BatchOrder, so the last item is the latest round; for
            // example, rounds 1, 2 and 3 leave 3 selected.
            DataTable dt = DB.GetTable("select distinct BatchOrder from Winners where PrizeID=@PrizeID order by BatchOrder", "PrizeID", SelectedPrizeID.ToString());
            foreach (DataRow row in dt.Rows)
            {
                cboRound.Items.Add(row["BatchOrder"].ToString());
            }
            if (cboRound.Items.Count > 0)
            {
                cboRound.SelectedIndex = cboRound.Items.Count - 1;
            }
        }

        private void btnCancelRound_Click(object sender, EventArgs e)
        {
            // An empty round list means the selected prize has no winners yet.
            if (cboRound.SelectedIndex < 0)
            {
                MessageBox.Show("该奖项还没有中奖人员！");
                return;
            }
            if (MessageBox.Show(string.Format("确定取消“{0}”第{1}轮的中奖人员？", cboPrize.Text, cboRound.Text), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The round number is parsed from the combo text, which holds the BatchOrder
                // value.
                new Persons().CancelWinners(SelectedPrizeID, int.Parse(cboRound.Text));
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancelPrize_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(string.Format("确定取消“{0}”的全部中奖人员？", cboPrize.Text), "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                new Persons().CancelWinners(SelectedPrizeID);
                DialogResult = DialogResult.OK;
            }
        }

        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定取消所有奖项的中奖人员？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                new Persons().CancelWinners();
                DialogResult = DialogResult.OK;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

/*
 * A dialog for adding people to a blacklist, either for one prize or for every prize at once. On
 * load, the prize combo is filled. Picking a prize enables the number box and the query button,
 * then lists candidates from Bll.Blackers.GetNotFixPersons. The text typed in the number box is
 * turned by FormatKeyword into a SQL condition on Persons.PersonNo. That list reloads on every
 * text change, on Enter and on the query button. Confirming stores the checked people against the
 * selected prize.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace LuckyDraw
{
    public partial class frmSetBlackModify : Form
    {
        /// <summary>
        /// Placeholder shown in tbWorkNo when it is empty; wherever the box is compared with this
        /// text, the placeholder counts as no filter.
        /// </summary>
        const string PleaseInput = "*請輸入工號、身份證號";
        public frmSetBlackModify()
        {
            InitializeComponent();
        }

        void frmSetBlackPersonModify_Load(object sender, EventArgs e)
        {
            lbMsg.Text = string.Empty;
            lbTip.Text = string.Empty;
            LoadPrizeList();
        }

        void LoadPrizeList()
        {
            try
            {
                DataTable dtPrizes = DB.GetTable("SELECT ID, GroupID, GroupName, PrizeIndex, PrizeName, Counts, HasPrized FROM View_PrizeSetting ORDER BY GroupID, PrizeIndex");
                // The "所有" entry has value 0, which btnAddNew_Click treats as blacklisting for all
                // prizes rather than one prize ID.
                cbPrizeGroup.Items.Add(new LuckyDraw.Bll.ListItem(0, "所有"));
                foreach (DataRow row in dtPrizes.Rows)
                {
                    cbPrizeGroup.Items.Add(new LuckyDraw.Bll.ListItem(row["ID"], LuckyDraw.Bll.Prize.FormatPrizeName(row["GroupName"].ToString(), row["PrizeIndex"].ToString())));
                }
                // With no prize rows, only the "所有" entry exists, and the confirm button stays
                // disabled.
                if (dtPrizes.Rows.Count == 0)
                {
                    btnAddNew.Enabled = false;
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void cbPrizeGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lbMsg.Text = "";
            this.tbWorkNo.Enabled = true;
            this.btnRefresh.Enabled = true;
            LoadBlackers();
        }

        private void LoadBlackers()
        {
            string value;
            int prizeID;
            string groupName;
            string personKeyword;
            DataTable dtPersons;

            listBoxBlackers.Items.Clear();
            // Needs a selected item; tbWorkNo and btnRefresh are only enabled after
            // cbPrizeGroup_SelectedIndexChanged, so callers reach this with a selection.
            value = ((LuckyDraw.Bll.ListItem)cbPrizeGroup.SelectedItem).Value;
            prizeID = int.Parse(value);
            groupName = new LuckyDraw.Bll.Prize().GroupName(prizeID);

            personKeyword = FormatKeyword();
            dtPersons = LuckyDraw.Bll.Blackers.GetNotFixPersons(personKeyword, groupName, prizeID);
            foreach (DataRow row in dtPersons.Rows)
            {
                listBoxBlackers.Items.Add(new LuckyDraw.Bll.ListItem(row["ID"], row["Name"]));
            }

            // All rows are pre-checked when fewer than 10 are found, or when the filter is an
            // exact list (no "like"). For example, "A1,A2" yields '=' matches and is checked in
            // full, while a single "A1" does a partial match and is checked only if it returns
            // under 10 rows.
            if (dtPersons.Rows.Count < 10
                || (!tbWorkNo.Text.Equals(PleaseInput) && tbWorkNo.Text.Length > 0
                    && personKeyword.IndexOf("like", StringComparison.OrdinalIgnoreCase) == -1))
            {
                for (int i = 0; i < listBoxBlackers.Items.Count; i++)
                {
                    listBoxBlackers.SetItemChecked(i, true);
                }
            }
        }

        private string FormatKeyword()
        {
            string[] lstKeywords;
            string strKeyword;
            StringBuilder sbNames;
            lstKeywords = null;
            strKeyword = null;
            sbNames = null;

            if (tbWorkNo.Text.Equals(PleaseInput))
            { return string.Empty; }
            if (tbWorkNo.Text.Trim().Length == 0) return string.Empty;
            // Moves the caret to the end of the typed text.
            tbWorkNo.SelectionStart = tbWorkNo.Text.Length;

            // ASCII comma, both semicolons and newlines all become the full-width comma used as
            // the split separator. Carriage returns are dropped and single quotes are doubled so
            // they stay inside the SQL string literals.
            lstKeywords = tbWorkNo.Text.Trim().Replace(",", "，").Replace(";", "，").Replace("；", "，").Replace("\n", "，").Replace("\r", "").Replace("'", "''")
                .Split(new char[] { '，' }, StringSplitOptions.RemoveEmptyEntries);

            if (lstKeywords.Length == 1)
            {
                strKeyword = lstKeywords[0];

                // A single entry with '*' uses it as the SQL wildcard, so "12*" becomes like
                // '12%'. Without '*' it matches anywhere, so "123" becomes like '%123%'.
                if (strKeyword.IndexOf('*') >= 0)
                {
                    strKeyword = strKeyword.Replace('*', '%');
                }
                else
                {
                    strKeyword = "%" + strKeyword + "%";
                }
                return " and ( Persons.PersonNo like '" + strKeyword + "')";
            }
            else
            {
                sbNames = new StringBuilder();
                foreach (string keyword in lstKeywords)
                {
                    sbNames.Append(string.Format(" or Persons.PersonNo='{0}'", keyword));
                }
                // Substring(4) strips the leading " or ", so "A1，A2" gives " and (
                // Persons.PersonNo='A1' or Persons.PersonNo='A2')".
                return " and ( " + sbNames.ToString().Substring(4) + ")";
            }
        }

        private void tbWorkNo_Enter(object sender, EventArgs e)
        {
            if (this.tbWorkNo.Text == PleaseInput)
            {
                this.tbWorkNo.Text = string.Empty;
                this.tbWorkNo.ForeColor = Color.Black;
            }
        }

        private void tbWorkNo_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The refresh handler ignores its arguments, so nulls are passed.
                btnRefresh_Click(null, null);
            }
        }

        private void tbWorkNo_TextChanged(object sender, EventArgs e)
        {
            // Any real edit reloads the list, making the filter live; restoring the placeholder in
            // tbWorkNo_Leave does not trigger a reload.
            if (this.tbWorkNo.Text != PleaseInput)
            {
                LoadBlackers();
            }
        }

        private void tbWorkNo_Leave(object sender, EventArgs e)
        {
            if (this.tbWorkNo.Text == "")
            {
                this.tbWorkNo.Text = PleaseInput;
                this.tbWorkNo.ForeColor = Color.Gray;
            }
        }

        private void btnAddNew_Click(object sender, EventArgs e)
        {
            // The registration check runs before any input validation, so an unregistered copy
            // never writes.
            if (!LuckyDraw.Bll.Crypto.CheckZhuCe())
            {
                MessageBox.Show("軟體尚未註冊，請先註冊後再使用此功能！");
                return;
            }
            if (cbPrizeGroup.SelectedIndex < 0)
            {
                MessageBox.Show("请重新选择奖品世界（奖品和类别）");
                return;
            }
            if (listBoxBlackers.CheckedItems.Count == 0)
            {
                MessageBox.Show("請勾選人員");
                return;
            }
            lbMsg.Text = "";
            try
            {
                int prizeId1 = int.Parse(((LuckyDraw.Bll.ListItem)cbPrizeGroup.SelectedItem).Value);
                List<int> lstPersonIds = new List<int>();
                foreach (LuckyDraw.Bll.ListItem item in listBoxBlackers.CheckedItems)
                {
                    lstPersonIds.Add(int.Parse(item.Value));
                }
                // A positive ID adds per-prize entries. For the "所有" entry (0), the people's
                // per-prize records are deleted first, and then they are marked as blacklisted
                // through Persons.AddBlack.
                if (prizeId1 > 0)
                {
                    new LuckyDraw.Bll.Blackers().AddNew(prizeId1, lstPersonIds);
                }
                else
                {
                    new LuckyDraw.Bll.Blackers().DeleteByPersonIDList(lstPersonIds);
                    new LuckyDraw.Bll.Persons().AddBlack(IntPro.ToString(lstPersonIds));
                }
                lbMsg.Text = "新增成功";
                // Reloads the list with the current prize and filter after the save.
                LoadBlackers();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            lbMsg.Text = "";
            LoadBlackers();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

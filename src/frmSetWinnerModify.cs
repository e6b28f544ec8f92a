/*
 * Presets winners for a prize. On load the combo is filled with every prize from Prize.GetList().
 * Each click of the confirm button resolves the typed person numbers to IDs and stores them for
 * the chosen prize. Numbers may be split by ASCII or full-width commas and semicolons, or by line
 * breaks. The form stays open after a save, clearing the input and reporting the count, so several
 * prizes can be set in turn.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// 设定或纠正预设的中奖人（FixWinners 表）
    /// </summary>
    public partial class frmSetWinnerModify : Form
    {
        public frmSetWinnerModify()
        {
            InitializeComponent();
        }

        private void frmSetWinnerModify_Load(object sender, EventArgs e)
        {
            lblMsg.Text = string.Empty;
            try
            {
                foreach (DataRow row in new Prize().GetList().Rows)
                {
                    // Each item keeps the prize ID as its value, which the confirm handler parses
                    // back to an int.
                    cboPrize.Items.Add(new ListItem(row["ID"], Prize.FormatPrizeName(row["PrizeItem"].ToString(), row["PrizeName"].ToString())));
                }
                if (cboPrize.Items.Count > 0)
                {
                    cboPrize.SelectedIndex = 0;
                }
                else
                {
                    // With no prizes there is nothing to preset a winner for, so the confirm
                    // button is turned off.
                    btnAdd.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cboPrize.SelectedIndex < 0)
            {
                MessageBox.Show("请选择奖项！");
                return;
            }
            // RemoveEmptyEntries drops the blanks left by "\r\n" pairs or doubled separators; for
            // example, "A01,\r\nA02" gives exactly two numbers.
            string[] personNos = txtPersonNo.Text.Split(new char[] { ',', '，', ';', '；', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (personNos.Length == 0)
            {
                MessageBox.Show("请输入中奖人的工号！");
                return;
            }

            try
            {
                Persons persons = new Persons();
                List<int> personIDs = new List<int>();
                List<string> notFound = new List<string>();
                foreach (string personNo in personNos)
                {
                    PersonInfo person = persons.GetInfo(personNo.Trim());
                    if (person == null)
                    {
                        notFound.Add(personNo.Trim());
                    }
                    else if (!personIDs.Contains(person.ID))
                    {
                        personIDs.Add(person.ID);
                    }
                }
                // Nothing is saved while any number is unknown, so the list can be corrected and
                // sent again as a whole.
                if (notFound.Count > 0)
                {
                    MessageBox.Show("以下工号不存在：" + string.Join(",", notFound.ToArray()));
                    return;
                }

                int prizeID = int.Parse(((ListItem)cboPrize.SelectedItem).Value);
                FixWinners fixWinners = new FixWinners();
                // A person is preset for one prize only: an earlier preset of the same person is
                // replaced by this one.
                fixWinners.DeleteByPersonIDList(personIDs);
                fixWinners.AddNew(prizeID, personIDs);
                lblMsg.Text = string.Format("已设定{0}人", personIDs.Count);
                txtPersonNo.Text = string.Empty;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

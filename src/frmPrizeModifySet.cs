using System;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// 设置每组中奖人数及分配方式
    /// </summary>
    public partial class frmPrizeModifySet : Form
    {
        private int id;

        /// <summary>
        /// 每组中奖数
        /// </summary>
        public int PerGroupWinCount
        {
            get { return (int)numPerGroupWinCount.Value; }
        }

        /// <summary>
        /// 分配方式：true 平均分配，false 随机分配
        /// </summary>
        public bool PerGroupWinCountWay
        {
            get { return rdoDistribute.Checked; }
        }

        /// <summary>
        /// id is the prize being edited; 0 for a new prize, which starts from the defaults.
        /// </summary>
        public frmPrizeModifySet(int id)
        {
            InitializeComponent();
            this.id = id;
        }

        private void frmPrizeModifySet_Load(object sender, EventArgs e)
        {
            if (id <= 0)
            {
                return;
            }
            PrizeInfo model = new Prize().GetInfo(id);
            if (model == null)
            {
                return;
            }
            numPerGroupWinCount.Value = Math.Min(model.PerGroupWinCount, (int)numPerGroupWinCount.Maximum);
            rdoDistribute.Checked = model.PerGroupWinCountWay;
            rdoRandom.Checked = !model.PerGroupWinCountWay;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}

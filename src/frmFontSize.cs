using System;
using System.Windows.Forms;

namespace LuckyDraw
{
    /// <summary>
    /// 设置滚动名单的最小和最大字号
    /// </summary>
    public partial class frmFontSize : Form
    {
        public frmFontSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 最小字号
        /// </summary>
        public float MinFontSize
        {
            get { return (float)numMinFontSize.Value; }
            set { numMinFontSize.Value = ToRange(value); }
        }

        /// <summary>
        /// 最大字号
        /// </summary>
        public float MaxFontSize
        {
            get { return (float)numMaxFontSize.Value; }
            set { numMaxFontSize.Value = ToRange(value); }
        }

        // NumericUpDown throws on a value outside its range, e.g. the 0 of a panel never set.
        private decimal ToRange(float value)
        {
            return Math.Min(Math.Max((decimal)value, numMinFontSize.Minimum), numMinFontSize.Maximum);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}

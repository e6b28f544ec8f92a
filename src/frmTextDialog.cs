/*
 * A modal text editor: the caller sets TextValue before showing it and reads TextValue back when
 * the result is OK; Enter and Escape trigger the OK and Cancel buttons.
 */
using System;
using System.Windows.Forms;

namespace LuckyDraw
{
    /// <summary>
    /// 修改控件文本
    /// </summary>
    public partial class frmTextDialog : Form
    {
        public frmTextDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 文本内容
        /// </summary>
        public string TextValue
        {
            get { return txtValue.Text; }
            set { txtValue.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Setting the result tells ShowDialog's caller to apply the text.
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

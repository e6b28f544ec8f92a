using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// The look the program's list grids share: no user-added, deleted or resized rows, light cyan
    /// alternating rows on a white background.
    /// </summary>
    public static class DataGridViewStyler
    {
        public static void Apply(DataGridView dgv)
        {
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.LightCyan;
            dgv.BackgroundColor = Color.White;
        }
    }
}

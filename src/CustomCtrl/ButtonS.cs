using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.CustomCtrl
{
    /// <summary>
    /// A button that, without a caption, shows the drop-down arrow of a combo box (ComCheckBoxList).
    /// </summary>
    public class ButtonS : Button
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.Text.Length == 0)
            {
                ControlPaint.DrawComboButton(e.Graphics, this.ClientRectangle, ButtonState.Normal);
            }
        }
    }

    /// <summary>
    /// A label that shows the size grip of the drop-down list it resizes (ComCheckBoxList).
    /// </summary>
    public class LabelS : Label
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawSizeGrip(e.Graphics, SystemColors.Control, this.ClientRectangle);
        }
    }
}

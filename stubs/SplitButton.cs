// Stand-in for the outside control Dv.WinForm.SplitButton (not served by any registry): a Button
// whose right part opens its ContextMenuStrip and whose main part raises ButtonClick, showing the
// ImageList image named for its state. Only the members the program calls are here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dv.WinForm.SplitButton
{
    public class SplitButton : Button
    {
        private const int SplitWidth = 18;
        private bool hover;
        private bool pressed;

        public string NormalImage { get; set; }
        public string HoverImage { get; set; }
        public string ClickedImage { get; set; }
        public string DisabledImage { get; set; }
        public string FocusedImage { get; set; }

        public event EventHandler ButtonClick;

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            ShowStateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            ShowStateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            ShowStateImage();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            ShowStateImage();
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Left || !ClientRectangle.Contains(e.Location))
            {
                return;
            }
            if (ContextMenuStrip != null && e.X >= Width - SplitWidth)
            {
                ContextMenuStrip.Show(this, new Point(0, Height));
            }
            else if (ButtonClick != null)
            {
                ButtonClick(this, EventArgs.Empty);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ShowStateImage();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (ContextMenuStrip == null)
            {
                return;
            }
            int x = Width - SplitWidth;
            pevent.Graphics.DrawLine(SystemPens.ControlDark, x, 4, x, Height - 4);
            Point center = new Point(x + SplitWidth / 2, Height / 2);
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText, new Point[]
            {
                new Point(center.X - 4, center.Y - 2), new Point(center.X + 4, center.Y - 2), new Point(center.X, center.Y + 2)
            });
        }

        private void ShowStateImage()
        {
            string key = !Enabled ? DisabledImage : pressed ? ClickedImage : hover ? HoverImage : Focused ? FocusedImage : NormalImage;
            if (!string.IsNullOrEmpty(key) && ImageList != null && ImageList.Images.ContainsKey(key))
            {
                ImageKey = key;
            }
        }
    }
}

/*
 * Lets a design-mode form move and resize its controls with the mouse, and nudge the last-pressed
 * control with the arrow keys. BindControl hooks three mouse handlers, and they share the static
 * state below. MouseDown records which border bands the press landed in, the screen position and
 * the control's bounds. MouseMove applies the mouse offset to those saved bounds, moving either
 * the whole rectangle or only the grabbed edges, and MouseUp ends the drag. Ctrl_KeyDown is not
 * hooked here, so the caller must attach it to a key event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 设计模式下拖动控件：拖动控件移动位置，拖动边缘改变大小，方向键移动当前选中的控件
    /// </summary>
    public static class DragResizeControl
    {
        // Width in pixels of the border band that resizes instead of moving.
        private const int EdgeWidth = 5;
        // Smallest width or height a control can be dragged down to.
        private const int MinSize = 10;

        /// <summary>
        /// This is the last control pressed with the left button. It stays set after the button is
        /// released, so the arrow keys keep moving it until another control is pressed or it is
        /// unbound.
        /// </summary>
        private static Control currentControl;//当前选中的控件（方向键移动它）
        private static bool dragging;
        private static Point downPoint;//按下鼠标时的屏幕坐标
        private static Rectangle downBounds;//按下鼠标时控件的位置和大小
        private static bool left, right, top, bottom;//拖动的是哪条边，都为false时移动控件

        /// <summary>
        /// 绑定控件的拖动和改变大小事件
        /// </summary>
        public static void BindControl(Control ctrl)
        {
            // Removing first keeps a control that is bound twice from getting the handlers twice.
            CancelControl(ctrl);
            ctrl.MouseDown += new MouseEventHandler(Ctrl_MouseDown);
            ctrl.MouseMove += new MouseEventHandler(Ctrl_MouseMove);
            ctrl.MouseUp += new MouseEventHandler(Ctrl_MouseUp);
        }

        /// <summary>
        /// 取消控件的拖动和改变大小事件
        /// </summary>
        public static void CancelControl(Control ctrl)
        {
            ctrl.MouseDown -= new MouseEventHandler(Ctrl_MouseDown);
            ctrl.MouseMove -= new MouseEventHandler(Ctrl_MouseMove);
            ctrl.MouseUp -= new MouseEventHandler(Ctrl_MouseUp);
            // Resets the cursor, which MouseMove may have left as a resize arrow.
            ctrl.Cursor = Cursors.Default;
            // The stored control is forgotten only if it is the one being unbound, so unbinding
            // another control leaves a drag or key moves in progress alone.
            if (currentControl == ctrl)
            {
                currentControl = null;
                dragging = false;
            }
        }

        /// <summary>
        /// 窗体按键事件：方向键移动当前选中的控件一个像素
        /// </summary>
        public static void Ctrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Does nothing if the pressed control has since been disposed or taken off its parent.
            if (currentControl == null || currentControl.IsDisposed || currentControl.Parent == null)
                return;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    currentControl.Left -= 1;
                    break;
                case Keys.Right:
                    currentControl.Left += 1;
                    break;
                case Keys.Up:
                    currentControl.Top -= 1;
                    break;
                case Keys.Down:
                    currentControl.Top += 1;
                    break;
                default:
                    // Other keys return without setting Handled, so the form and the focused
                    // control still receive them.
                    return;
            }
            e.Handled = true;
        }

        private static void Ctrl_MouseDown(object sender, MouseEventArgs e)
        {
            // Right and middle presses neither select a control nor start a drag.
            if (e.Button != MouseButtons.Left)
                return;
            Control ctrl = (Control)sender;
            currentControl = ctrl;
            // The edge flags are fixed at the press and stay the same for the whole drag.
            GetEdges(ctrl, e.Location);
            // Screen coordinates are used because the control moves under the mouse while it is
            // dragged.
            downPoint = Control.MousePosition;
            downBounds = ctrl.Bounds;
            dragging = true;
        }

        private static void Ctrl_MouseMove(object sender, MouseEventArgs e)
        {
            Control ctrl = (Control)sender;
            if (!dragging)
            {
                // Not dragging: the cursor shows what a drag from this point would do.
                GetEdges(ctrl, e.Location);
                ctrl.Cursor = GetCursor();
                return;
            }
            // A move event from any control other than the pressed one is ignored, so a drag
            // changes only that control.
            if (ctrl != currentControl)
                return;
            // The offset is measured from the press point and applied to the saved bounds rather
            // than added up event by event, so the control follows the mouse exactly.
            int dx = Control.MousePosition.X - downPoint.X;
            int dy = Control.MousePosition.Y - downPoint.Y;
            Rectangle r = downBounds;
            if (!left && !right && !top && !bottom)
            {
                r.Offset(dx, dy);
            }
            else
            {
                if (left)
                {
                    // Capping dx keeps the width at MinSize or more while the right edge stays
                    // put. For example, with width 100, dragging the left edge 95 pixels right
                    // gives dx 90, X+90 and width 10.
                    dx = Math.Min(dx, downBounds.Width - MinSize);
                    r.X += dx;
                    r.Width -= dx;
                }
                if (right)
                    r.Width = Math.Max(MinSize, downBounds.Width + dx);
                if (top)
                {
                    // Works like the left edge: Y moves by the capped dy, and the bottom edge
                    // stays in place.
                    dy = Math.Min(dy, downBounds.Height - MinSize);
                    r.Y += dy;
                    r.Height -= dy;
                }
                if (bottom)
                    r.Height = Math.Max(MinSize, downBounds.Height + dy);
            }
            ctrl.Bounds = r;
        }

        private static void Ctrl_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the drag but keeps currentControl, so the arrow keys still work on it.
            dragging = false;
        }

        /// <summary>
        /// 判断鼠标位于控件的哪条边上
        /// </summary>
        private static void GetEdges(Control ctrl, Point p)
        {
            // Each flag is true inside the EdgeWidth band along its edge. At a corner two flags
            // are set, and MouseMove and GetCursor treat that as a diagonal resize.
            left = p.X < EdgeWidth;
            right = p.X >= ctrl.Width - EdgeWidth;
            top = p.Y < EdgeWidth;
            bottom = p.Y >= ctrl.Height - EdgeWidth;
        }

        private static Cursor GetCursor()
        {
            // Corners are checked before single edges so that the diagonal arrows win. When no
            // flag is set, the move-all cursor is shown.
            if ((left && top) || (right && bottom))
                return Cursors.SizeNWSE;
            if ((right && top) || (left && bottom))
                return Cursors.SizeNESW;
            if (left || right)
                return Cursors.SizeWE;
            if (top || bottom)
                return Cursors.SizeNS;
            return Cursors.SizeAll;
        }
    }
}

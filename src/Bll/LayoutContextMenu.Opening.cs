/*
 * Before the layout context menu opens, the handler chooses its items by the type of the control
 * that was right-clicked. Labels, buttons, picture boxes and the draw panel each get their own set
 * of item indexes. Any other control gets only Hide. With no source control the menu does not
 * open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LuckyDraw.Bll
{
    public partial class LayoutContextMenu
    {
        /// <summary>
        /// 按右键所在控件的类型显示菜单项
        /// </summary>
        private void cm_Opening(object sender, CancelEventArgs e)
        {
            // The indexes follow the order of CreateContextMenu: 0 Text, 1 Font, 2 ForeColor,
            // 3 BackColor, 4 Transparent, 5 ShowText, 6 ChangePicture, 7 CenterText, 8 Hide,
            // 9 FontSize.
            Control control = cm.SourceControl;
            // The checks run in order, and 'is' also matches subclasses, so a class derived from
            // Label takes the Label set.
            if (control is Label)
            {
                ShowMenuItems(new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8 });
            }
            else if (control is Button)
            {
                ShowMenuItems(new int[] { 0, 1, 2, 3, 4, 6, 7, 8 });
            }
            else if (control is PictureBox)
            {
                ShowMenuItems(new int[] { 3, 4, 6, 8 });
            }
            else if (control is JumpPanel)
            {
                ShowMenuItems(new int[] { 1, 2, 3, 4, 7, 8, 9 });
            }
            else if (control != null)
            {
                // An unknown control type can only be hidden.
                ShowMenuItems(new int[] { 8 });
            }
            else
            {
                // Cancelling keeps a menu with no target from showing.
                e.Cancel = true;
            }
        }
    }
}

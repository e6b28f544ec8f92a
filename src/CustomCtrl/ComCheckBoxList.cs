/*
 * Provides a drop-down that lets the user check several items. A read-only text box and a button
 * fill the control, and clicking either one shows or hides a separate borderless Form that holds a
 * CheckedListBox, "check all" and "clear" labels, and a resize grip. The texts of the checked
 * items, joined with commas, are written to the text box. Every bulk change unhooks the ItemCheck
 * handler before it runs and hooks it back afterwards, so the text is built only once and
 * ItemClick is not raised for each item. Layout sets the pop-up's size, and ArrangeLabels keeps
 * the labels pinned to its bottom edge.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw.CustomCtrl {

    /// <summary>
    /// 该控件是类似于一个下拉控件,可模拟多选combox
    /// </summary>
    public partial class ComCheckBoxList : UserControl {

        /// <summary>
        /// Same signature as ItemCheckEventHandler. ItemClick is raised at the start of
        /// lbChkList_ItemCheck, before the list applies e.NewValue and before the text box is
        /// rebuilt.
        /// </summary>
        public delegate void CheckBoxListItemClick(object sender, ItemCheckEventArgs e);

        public event CheckBoxListItemClick ItemClick;

        public object DataSource {
            get { return this.lbChkList.DataSource; }
            set {
                this.lbChkList.DataSource = value;
                // The check-all and clear labels appear only once there is data, and setting null
                // hides them again.
                this.lblClear.Visible = value != null;
                this.lblCheckAll.Visible = value != null;
            }
        }

        /// <summary>
        /// 值成员
        /// </summary>
        public string ValueMember {
            set {
                this.lbChkList.ValueMember = value;
            }
        }

        /// <summary>
        /// 显示成员
        /// </summary>
        public string DisplayMember {
            // The text box and GetCheckedItems use each item's ToString(), not this member;
            // GetItemText is the member that applies it.
            set {
                this.lbChkList.DisplayMember = value;
            }
        }

        /// <summary>
        /// Used by every join that builds the text box. There is no setter, so the separator is
        /// always a comma.
        /// </summary>
        private string separator = ",";

        /// <summary>
        /// Absolute distance from the cursor to the pop-up's bottom-right client corner, recorded
        /// when a left-button drag on the grip begins.
        /// </summary>
        private Point mouseOffset;

        public string TextValue {
            get { return this.txtValue.Text; }
            // Writes only the text box and leaves the check states unchanged.
            set { this.txtValue.Text = value; }
        }

        /// <summary>
        /// CheckedListBox does not allow Items to be changed while DataSource is set, so this
        /// method is for unbound lists.
        /// </summary>
        public void AddItems(object value) {
            this.Items.Add(value);
            this.lblCheckAll.Visible = true;
            this.lblClear.Visible = true;
        }

        /// <summary>
        /// Returns the checked items in list order, or an empty array when none are checked.
        /// </summary>
        public string[] GetCheckedItems() {
            string[] items = new string[this.CheckedItems.Count];
            for (int i = 0; i < this.CheckedItems.Count; i++) {
                items[i] = this.CheckedItems[i].ToString();
            }
            return items;
        }

        /// <summary>
        /// Each value is compared with the items' ToString() and checks the first match. Unmatched
        /// values are ignored, and existing checks are kept. Example: items A, B, C with values
        /// ["C","A","X"] checks C and A, and the text becomes "A,C" because CheckedItems follows
        /// list order. values must not be null.
        /// </summary>
        public void SetSelectedItems(string[] values) {
            string[] checkedTexts;
            int valueIndex, itemIndex, checkedIndex;
            this.lbChkList.ItemCheck -= new ItemCheckEventHandler(lbChkList_ItemCheck);
            for (valueIndex = 0; valueIndex < values.Length; valueIndex++) {
                for (itemIndex = 0; itemIndex < Items.Count; itemIndex++) {
                    if (Items[itemIndex].ToString() == values[valueIndex]) {
                        this.lbChkList.SetItemChecked(itemIndex, true);
                        break;
                    }
                }
            }
            // Built from CheckedItems, not from values, because the handler was off; this also
            // includes items that were already checked.
            checkedTexts = new string[lbChkList.CheckedItems.Count];
            for (checkedIndex = 0; checkedIndex < lbChkList.CheckedItems.Count; checkedIndex++) {
                checkedTexts[checkedIndex] = this.lbChkList.CheckedItems[checkedIndex].ToString();
            }
            txtValue.Text = string.Join(separator, checkedTexts);
            this.lbChkList.ItemCheck += new ItemCheckEventHandler(lbChkList_ItemCheck);
        }

        /// <summary>
        /// Gives the same result as the check-all label. An empty list leaves the text box empty.
        /// </summary>
        public void CheckedAll() {
            lbChkList.ItemCheck -= new ItemCheckEventHandler(lbChkList_ItemCheck);
            string[] texts = new string[lbChkList.Items.Count];
            for (var i = 0; i < lbChkList.Items.Count; i++) {
                lbChkList.SetItemChecked(i, true);
                texts[i] = lbChkList.Items[i].ToString();
            }
            txtValue.Text = string.Join(separator, texts);
            lbChkList.ItemCheck += new ItemCheckEventHandler(lbChkList_ItemCheck);
        }

        public CheckedListBox.ObjectCollection Items {
            get { return lbChkList.Items; }
        }

        public CheckedListBox.CheckedItemCollection CheckedItems {
            get { return lbChkList.CheckedItems; }
        }

        /// <summary>
        /// 特别注意 数据绑定数据该处取值为Text
        /// </summary>
        public string GetItemText(object item) {
            return lbChkList.GetItemText(item);
        }

        /// <summary>
        /// InitializeComponent only sets scaling, so every child control is created here in code.
        /// </summary>
        public ComCheckBoxList() {
            this.InitializeComponent();
            this.Name = "该控件";
            this.Layout += new LayoutEventHandler(this.ComCheckBoxList_Layout);
            // 
            // txtValue
            // 
            this.txtValue = new TextBox();
            this.txtValue.ReadOnly = true;
            this.txtValue.BackColor = Color.White;
            // Clicking the read-only text box also opens or closes the pop-up.
            this.txtValue.Click += new EventHandler(this.btnSelect_Click);
            // 
            // btnSelect
            // 
            this.btnSelect = new ButtonS();
            this.btnSelect.BackColor = Color.White;
            this.btnSelect.Click += new EventHandler(this.btnSelect_Click);
            this.btnSelect.Cursor = Cursors.Hand;
            // 
            // lblCheckAll
            // 
            this.lblCheckAll = new Label();
            this.lblCheckAll.BackColor = Color.Transparent;
            this.lblCheckAll.Text = "全选";
            this.lblCheckAll.Size = new Size(40, 20);
            this.lblCheckAll.ForeColor = Color.Blue;
            this.lblCheckAll.Cursor = Cursors.Hand;
            this.lblCheckAll.TextAlign = ContentAlignment.MiddleCenter;
            this.lblCheckAll.Click += new EventHandler(this.lblCheckAll_Click);
            this.lblCheckAll.Visible = false;
            // 
            // lblClear
            // 
            this.lblClear = new Label();
            this.lblClear.BackColor = Color.Transparent;
            this.lblClear.Text = "取消";
            this.lblClear.Size = new Size(40, 20);
            this.lblClear.ForeColor = Color.Blue;
            this.lblClear.Cursor = Cursors.Hand;
            this.lblClear.TextAlign = ContentAlignment.MiddleCenter;
            this.lblClear.Click += new EventHandler(this.lblClear_Click);
            this.lblClear.Visible = false;
            // 
            // lbChkList
            // 
            this.lbChkList = new CheckedListBox();
            this.lbChkList.BorderStyle = BorderStyle.None;
            this.lbChkList.Location = new Point(0, 0);
            // A single click toggles an item, and each toggle raises ItemCheck.
            this.lbChkList.CheckOnClick = true;
            this.lbChkList.ScrollAlwaysVisible = true;
            this.lbChkList.LostFocus += new EventHandler(this.lbChkList_LostFocus);
            this.lbChkList.ItemCheck += new ItemCheckEventHandler(this.lbChkList_ItemCheck);
            // 
            // frmList
            // 
            this.frmList = new Form();
            this.frmList.FormBorderStyle = FormBorderStyle.None;
            this.frmList.StartPosition = FormStartPosition.Manual;
            this.frmList.BackColor = SystemColors.Control;
            this.frmList.ShowInTaskbar = false;
            // 
            // lblMove
            // 
            this.lblMove = new LabelS();
            this.lblMove.Size = new Size(9, 18);
            this.lblMove.BackColor = Color.Transparent;
            this.lblMove.Cursor = Cursors.SizeNWSE;
            this.lblMove.MouseDown += new MouseEventHandler(this.lblMove_MouseDown);
            this.lblMove.MouseMove += new MouseEventHandler(this.lblMove_MouseMove);
            // 
            // gBoxButton
            // 
            this.gBoxButton = new Panel();
            this.gBoxButton.AutoScroll = false;
            // 
            // gBoxList
            // 
            this.gBoxList = new Panel();
            this.gBoxList.BorderStyle = BorderStyle.FixedSingle;
            this.gBoxList.BackColor = Color.White;

            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            // Added first, so the button sits in front of the full-width text box.
            this.gBoxButton.Controls.Add(this.btnSelect);
            this.gBoxButton.Controls.Add(this.txtValue);
            this.Controls.Add(this.gBoxButton);
            this.gBoxList.Controls.Add(this.lbChkList);
            this.gBoxList.Controls.Add(this.lblCheckAll);
            this.gBoxList.Controls.Add(this.lblClear);
            this.gBoxList.Controls.Add(this.lblMove);
            this.frmList.Controls.Add(this.gBoxList);
        }

        /// <summary>
        /// The control's height is forced to the text box height plus 2. Example: a 21-pixel text
        /// box gives a 23-pixel control and an 18x19 button at the right edge. Each layout resets
        /// the pop-up to the control width and 150 pixels, which undoes any drag. The list then
        /// gets 150 − 20 = 130 pixels, leaving room for the label row.
        /// </summary>
        private void ComCheckBoxList_Layout(object sender, LayoutEventArgs e) {
            this.Height = txtValue.Height + 2;
            gBoxButton.Size = new Size(this.Width, this.Height - 2);
            btnSelect.Size = new Size(18, txtValue.Height - 2);
            btnSelect.Location = new Point(this.Width - btnSelect.Width, 1);
            txtValue.Location = new Point(0, 0);
            txtValue.Width = this.Width;
            txtValue.Height = this.Height;
            this.lbChkList.Height = 150;
            frmList.Size = new Size(this.Width, lbChkList.Height);
            gBoxList.Size = frmList.Size;
            lbChkList.Width = frmList.Width;
            lbChkList.Height = frmList.Height - lblClear.Height;
            this.ArrangeLabels();
        }

        /// <summary>
        /// With a pop-up 150 pixels tall, the 9x18 grip goes to top 131 in the bottom-right corner,
        /// and both 20-pixel labels go to top 130 at x 5 and x 50.
        /// </summary>
        private void ArrangeLabels() {
            lblMove.Top = frmList.Height - lblMove.Height - 1;
            lblMove.Left = frmList.Width - lblMove.Width - 1;
            lblCheckAll.Left = 5;
            lblCheckAll.Top = frmList.Height - lblCheckAll.Height;
            lblClear.Left = 50;
            lblClear.Top = frmList.Height - lblClear.Height;
        }

        /// <summary>
        /// 显示CheckedListBox.
        /// </summary>
        public void btnSelect_Click(object sender, EventArgs e) {
            // A second click hides the pop-up, so the button works as a toggle.
            if (frmList.Visible) {
                frmList.Hide();
                return;
            }

            var bounds = this.RectangleToScreen(this.ClientRectangle);
            // Places the pop-up directly below the button strip. Example: a control at screen
            // (100,200) with a 21-pixel strip puts it at (100,221).
            frmList.Location = new Point(bounds.X, bounds.Y + gBoxButton.Height);
            frmList.Show();
            frmList.BringToFront();
            this.ArrangeLabels();
        }

        /// <summary>
        /// 全选.
        /// </summary>
        private void lblCheckAll_Click(object sender, EventArgs e) {
            string[] texts;
            // Unhooked so that each SetItemChecked call does not rebuild the text or raise
            // ItemClick.
            lbChkList.ItemCheck -= this.lbChkList_ItemCheck;

            texts = new string[lbChkList.Items.Count];
            for (int i = 0; i < lbChkList.Items.Count; i++) {
                texts[i] = lbChkList.Items[i].ToString();
                lbChkList.SetItemChecked(i, true);
            }
            this.txtValue.Text = string.Join(separator, texts);
            lbChkList.ItemCheck += this.lbChkList_ItemCheck;
        }

        /// <summary>
        /// 全部取消.
        /// </summary>
        private void lblClear_Click(object sender, EventArgs e) {
            this.txtValue.Text = "";
            // Unhooked for the same reason as in the check-all handler; the text box was already
            // cleared above.
            lbChkList.ItemCheck -= new ItemCheckEventHandler(lbChkList_ItemCheck);
            for (var i = 0; i < lbChkList.Items.Count; i++) {
                lbChkList.SetItemChecked(i, false);
            }
            lbChkList.ItemCheck += new ItemCheckEventHandler(lbChkList_ItemCheck);
        }

        /// <summary>
        /// Only a cursor over the button keeps the pop-up open, so the button's own toggle hides
        /// it. Hiding it here as well would let that click find the pop-up closed and show it
        /// again.
        /// </summary>
        private void lbChkList_LostFocus(object sender, EventArgs e) {
            var bounds = btnSelect.RectangleToScreen(btnSelect.ClientRectangle);
            if (!bounds.Contains(Cursor.Position)) {
                frmList.Hide();
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so CheckedIndices still holds the old set, and
        /// e.Index is added or removed by hand. Indeterminate counts as unchecked. Example: with
        /// index 1 checked, checking index 0 gives [1,0], which sorts to [0,1] and produces "A,B"
        /// in list order.
        /// </summary>
        private void lbChkList_ItemCheck(object sender, ItemCheckEventArgs e) {
            if (ItemClick != null) {
                ItemClick(sender, e);
            }
            List<int> indexes = new List<int>();
            foreach (int index in lbChkList.CheckedIndices) {
                indexes.Add(index);
            }
            if (e.NewValue == CheckState.Checked) {
                indexes.Add(e.Index);
            }
            else {
                indexes.Remove(e.Index);
            }
            indexes.Sort();
            var texts = new List<string>();
            foreach (int index in indexes) {
                texts.Add(lbChkList.Items[index].ToString());
            }
            if (texts.Count > 0) {
                this.txtValue.Text = string.Join(separator, texts.ToArray());
            }
            else {
                this.txtValue.Text = "";
            }
        }

        private void lblMove_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                Point cursor = Cursor.Position;
                // The distance to the right edge and the distance to the bottom edge are each
                // taken as absolute values.
                int offsetX = Math.Abs(cursor.X - this.frmList.RectangleToScreen(this.frmList.ClientRectangle).Right);
                cursor = Cursor.Position;
                int offsetY = Math.Abs(cursor.Y - this.frmList.RectangleToScreen(this.frmList.ClientRectangle).Bottom);
                mouseOffset = new Point(offsetX, offsetY);
            }
        }

        /// <summary>
        /// The new height is the cursor's Y minus the pop-up's top, and the width stays the control
        /// width.
        /// </summary>
        private void lblMove_MouseMove(object sender, MouseEventArgs e) {
            int height;
            if (e.Button == MouseButtons.Left) {
                height = Cursor.Position.Y - frmList.Location.Y;
                // The floor is the list's current height, which is the form height minus 18.
                // Example: with a 282-pixel form the list is 264, so one move can shrink the
                // pop-up by at most 18 pixels.
                if (height < lbChkList.Height) {
                    height = lbChkList.Height;
                }
                frmList.Size = new Size(this.Width, height);
                gBoxList.Size = frmList.Size;
                // The list keeps room for the grip, with a minimum height of 50.
                lbChkList.Height = frmList.Height - lblMove.Height < 50 ? 50 : frmList.Height - lblMove.Height;
                this.ArrangeLabels();
                // These styles are set on this control, not on the pop-up form.
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            }
        }
    }
}

/*
 * Shows every prize in a grid so the user can pick its win way and a key, then save the picks or
 * clear them. LoadData binds the DataTable from Prize.GetItems to the grid. The win way column
 * lists key/value pairs from WinPrizeWayPro, and WinWayCell converts between the stored number and
 * its name. Clicking a cell starts editing and opens any list. Save checks every row, builds one
 * PrizeInfo per row for ModifyFixKeys, then reloads. Delete on the focused grid clears the
 * selected rows' settings the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LuckyDraw.Bll;
using System.Data;
using System.Drawing;

namespace LuckyDraw
{
    /// <summary>
    /// 奖项中奖途径管理界面
    /// </summary>
    public class frmPrizeWinWay : Form
    {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvPrize;
        private Button btnSave;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel lblCount;
        private Button btnClose;
        private DataGridViewTextBoxColumn colID;
        private DataGridViewTextBoxColumn colSortNo;
        private DataGridViewTextBoxColumn colPrizeName;
        private DataGridViewTextBoxColumn colPrizeContent;
        /// <summary>
        /// Holds the numeric win way through the table's "WinWay" field, which is set in the Load
        /// handler.
        /// </summary>
        private DataGridViewComboBoxColumn colWinWay;
        /// <summary>
        /// Holds the chosen key text through the table's "Name" field; Save reads that field by
        /// this column's DataPropertyName.
        /// </summary>
        private DataGridViewComboBoxColumn colWinKey;
        private Label lblTip1;
        private Label lblTip2;
        private Label lblTip3;

        public frmPrizeWinWay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPrizeWinWay_Load(object sender, EventArgs e)
        {
            //设置默认自动生成数据网格列为否
            this.dgvPrize.AutoGenerateColumns = false;

            //给中奖方式列绑定选项列表
            BindingSource source = new BindingSource();
            // The template is swapped before LoadData creates any rows, so each row's win way cell
            // is a WinWayCell.
            colWinWay.CellTemplate = new WinWayCell();
            // The options are the source's key/value pairs: "Value" is the text shown and "Key"
            // the stored WinWay number. Save treats key 0 as "no win way".
            source.DataSource = LuckyDraw.Bll.Component.WinPrizeWayPro.GetWinPrizeWaySource();
            colWinWay.DataSource = source;
            colWinWay.DisplayMember = "Value";
            colWinWay.ValueMember = "Key";
            colWinWay.DataPropertyName = "WinWay";
            // With no drop-down button shown outside editing, the cell only draws its text until
            // CellClick opens the list.
            colWinWay.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            colWinWay.FlatStyle = FlatStyle.Flat;

            //给按键列添加可选按键
            colWinKey.DataSource = new string[]
            {
                "",
                "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M",
                "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z",
                "0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
                "F1", "F2", "F3", "F4", "F5", "F6", "F7", "F8", "F9", "F10", "F11", "F12"
            };
            colWinKey.DataPropertyName = "Name";
            colWinKey.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            colWinKey.FlatStyle = FlatStyle.Flat;

            //加载页面时加载奖项数据
            LoadData();

            // The Delete handler acts only while the grid itself has focus, so focusing it here
            // lets Delete work at once.
            dgvPrize.Focus();
        }

        /// <summary>
        /// Shows a win way's name for its number, and turns the chosen name back into the number,
        /// as the cell does on Windows; Mono's combo box cell does neither by itself.
        /// </summary>
        private class WinWayCell : DataGridViewComboBoxCell
        {
            /// <summary>
            /// Only a boxed int is looked up, so 2 shows the name stored under key 2. Any other
            /// type, DBNull included, or a missing key goes to the base cell.
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                string name;
                if (value is int && LuckyDraw.Bll.Component.WinPrizeWayPro.GetWinPrizeWaySource().TryGetValue((int)value, out name))
                {
                    return name;
                }
                return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
            {
                // FirstOrDefault returns the default pair when no name matches, so unknown or
                // empty text parses to key 0. Save then treats that row as having no win way.
                return LuckyDraw.Bll.Component.WinPrizeWayPro.GetWinPrizeWaySource().FirstOrDefault(w => w.Value == (string)formattedValue).Key;
            }
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        private void LoadData()
        {
            try
            {
                // Each call replaces the grid's source with a fresh table, so unsaved edits are
                // dropped. On failure only the message is shown and the old table stays bound.
                DataTable tb = new Prize().GetItems();
                this.dgvPrize.DataSource = tb;

                this.lblCount.Text = string.Format("共{0}个奖项",tb.Rows.Count);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvPrize_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvPrize.Focused)
            {
                if (e.KeyCode == Keys.Delete)
                {
                    // The same path as the confirm-and-cancel flow, so Delete still asks before
                    // clearing anything.
                    CancelSelectedWinners(null, null);
                }
            }
        }

        private void dgvPrize_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// 取消所选奖项的中奖设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelSelectedWinners(object sender, EventArgs e)
        {
            // Full-row selection means a clicked cell selects its whole row, so this only fails
            // when nothing is selected.
            if (dgvPrize.SelectedRows.Count.Equals(0))
            {
                MessageBox.Show("请选择要取消中奖的奖项");
                return;
            }

            try
            {
                DialogResult result = MessageBox.Show("你确定要取消所选行的中奖设置吗？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    Prize pz = new Prize();
                    // The IDs come from the selected grid rows, and CancelWinners receives them as
                    // one list.
                    List<int> listid = DataGridViewHandler.GetSelectedRowID(dgvPrize);
                    pz.CancelWinners(listid);//取消中奖

                    // Reloading shows the cleared values and replaces the bound table.
                    LoadData(); //重新加载
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// 关闭按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        private void dgvPrize_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report -1 for the row or column and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            DataGridViewColumn col = dgvPrize.Columns[e.ColumnIndex];
            if (col is DataGridViewTextBoxColumn)
            {
                dgvPrize.BeginEdit(true);
            }
            else if (col is DataGridViewCheckBoxColumn)
            {
                DataGridViewCheckBoxCell cell = dgvPrize.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                // Committing first makes EditedFormattedValue hold the current state, which is
                // then inverted and written back.
                dgvPrize.EndEdit();
                bool isChecked = !((bool)cell.EditedFormattedValue);
                dgvPrize.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = isChecked;
            }

            //控件列编辑模式
            else if (col is DataGridViewComboBoxColumn)
            {
                // The editing control exists only after BeginEdit, so it must be opened first to
                // get the control that is then dropped down.
                dgvPrize.BeginEdit(false);
                DataGridViewComboBoxEditingControl ctrl = dgvPrize.EditingControl as DataGridViewComboBoxEditingControl;

                //在进行编辑时总是弹开
                if (ctrl != null)
                    ctrl.DroppedDown = true;
            }
        }

        /// <summary>
        /// 文本框输入时触发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditingTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Builds a shortcut name such as "Ctrl+Shift+A" from the pressed key and replaces the
            // cell text with it.
            var sb = new StringBuilder();
            //组合键前缀
            if (e.Modifiers != Keys.None)
            {
                if (e.Control)
                    sb.Append("Ctrl+");
                if (e.Alt)
                    sb.Append("Alt+");
                if (e.Shift)
                    sb.Append("Shift+");
            }

            //Home,End,上,下,左,右,PageUp,PageDown、字母键和功能键
            if (e.KeyValue >= 33 && e.KeyValue <= 40 || e.KeyValue >= 65 && e.KeyValue <= 90 || e.KeyValue >= 112 && e.KeyValue <= 123)
                sb.Append(e.KeyCode);
            //数字键
            else if (e.KeyValue >= 48 && e.KeyValue <= 57)
                sb.Append(e.KeyCode.ToString().Substring(1));

            // The text is cleared and then set, so each key press replaces the cell text instead
            // of adding to it.
            ActiveControl.Text = "";
            ActiveControl.Text = sb.ToString();
        }

        private void CheckTrailingText(object sender, KeyEventArgs e)
        {
            // An empty separator array makes TrimEnd strip trailing whitespace. Text that then
            // ends in "-" is cleared, and empty text returns early.
            string x = this.ActiveControl.Text.TrimEnd(new char[] { });
            if (x.Length < 1)
            {
                return;
            }
            if (x.Substring(x.Length - 1) == "-")
            {
                this.ActiveControl.Text = "";
            }
        }

        #region DataGridView中控件编辑

        /// <summary>
        /// DataGridView中控件编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvPrize_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is TextBox)
            {
                var ctrl = new TextBox();
                ctrl = (TextBox)e.Control;
                // The shortcut handler is attached each time a text editing control is shown.
                ctrl.KeyDown += EditingTextBox_KeyDown;
            }
            // A list starts on the cell's own value, as it does on Windows; Mono's keeps an earlier row's pick.
            else if (e.Control is ComboBox)
            {
                // On the win way column FormattedValue comes from WinWayCell, so the list starts
                // on the prize's current name, not its number.
                e.Control.Text = Convert.ToString(dgvPrize.CurrentCell.FormattedValue);
            }
        }

        #endregion

        #region 保存数据

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                var model = new Prize();
                var dt = (DataTable)dgvPrize.DataSource;
                // Counts rows from 1 in DataTable order so the message can name the row that
                // failed.
                int j = 1;
                //检查数据有效性
                foreach (DataRow row in dt.Rows)//枚举行集合
                {
                    //未设置中奖方式的行不能设置按键
                    if (row[colWinKey.DataPropertyName].ToString() != string.Empty && int.Parse(row[colWinWay.DataPropertyName].ToString()) == 0)
                    {
                        MessageBox.Show(string.Format("第{0}行的中奖见证不能为空", j));
                        return;
                    }
                    j++;//统计行数
                }

                List<PrizeInfo> pis = new List<PrizeInfo>();
                // Every row yields exactly one PrizeInfo, so rows with win way 0 are sent too. Row
                // ID 3 with WinWay 0 and key "A" would already have stopped in the check above;
                // with key "" it is sent as {3, 0, ""}.
                foreach (DataRow row in dt.Rows)
                {
                    if (int.Parse(row[colWinWay.DataPropertyName].ToString()) != 0)
                    {
                        var pi = new PrizeInfo()
                        {
                            ID = int.Parse(row["ID"].ToString()),
                            WinWay = (WinPrizeWay)int.Parse(row[colWinWay.DataPropertyName].ToString()),
                            WinWayValue = row[colWinKey.DataPropertyName].ToString()//可视数据
                        };
                        pis.Add(pi);
                    }
                    else
                    {
                        var pi = new PrizeInfo()
                        {
                            ID = int.Parse(row["ID"].ToString()),
                            WinWay = (WinPrizeWay)int.Parse(row[colWinWay.DataPropertyName].ToString()),
                        };
                        // An empty key is forced for rows without a win way, so any stored key for
                        // them is cleared.
                        pi.WinWayValue = string.Empty;
                        pis.Add(pi);
                    }
                }

                // The whole list is passed in one call, and the grid is reloaded only if the call
                // does not throw.
                model.ModifyFixKeys(pis);
                MessageBox.Show("提交保存成功");

                LoadData();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        /// <summary>
        /// Dispose扩展
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released when disposing; the base form disposes its own
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, buttons and tips. KeyPreview lets the form see keys before its
        /// controls, and CancelButton makes Esc close the form. The ID column is hidden but still
        /// bound, so Save can read "ID" from each row.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            this.dgvPrize = new DataGridView();
            this.colID = new DataGridViewTextBoxColumn();
            this.colSortNo = new DataGridViewTextBoxColumn();
            this.colPrizeName = new DataGridViewTextBoxColumn();
            this.colPrizeContent = new DataGridViewTextBoxColumn();
            this.colWinWay = new DataGridViewComboBoxColumn();
            this.colWinKey = new DataGridViewComboBoxColumn();
            this.btnSave = new Button();
            this.statusStrip = new StatusStrip();
            this.lblCount = new ToolStripStatusLabel();
            this.btnClose = new Button();
            this.lblTip1 = new Label();
            this.lblTip2 = new Label();
            this.lblTip3 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrize)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPrize
            // 
            this.dgvPrize.AllowUserToAddRows = false;
            this.dgvPrize.AllowUserToDeleteRows = false;
            this.dgvPrize.AllowUserToResizeRows = false;
            alternatingRowStyle.BackColor = Color.LightCyan;
            this.dgvPrize.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            this.dgvPrize.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPrize.BackgroundColor = Color.White;
            this.dgvPrize.BorderStyle = BorderStyle.Fixed3D;
            this.dgvPrize.ColumnHeadersHeight = 24;
            this.dgvPrize.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPrize.Columns.AddRange(new DataGridViewColumn[] {
            this.colID,
            this.colSortNo,
            this.colPrizeName,
            this.colPrizeContent,
            this.colWinWay,
            this.colWinKey});
            this.dgvPrize.Location = new Point(12, 15);
            this.dgvPrize.Name = "dgvPrize";
            this.dgvPrize.RowHeadersVisible = false;
            this.dgvPrize.RowHeadersWidth = 40;
            rowStyle.Format = "G";
            rowStyle.NullValue = null;
            this.dgvPrize.RowsDefaultCellStyle = rowStyle;
            this.dgvPrize.RowTemplate.Height = 23;
            this.dgvPrize.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPrize.Size = new Size(560, 344);
            this.dgvPrize.TabIndex = 1;
            this.dgvPrize.CellClick += new DataGridViewCellEventHandler(this.dgvPrize_CellClick);
            this.dgvPrize.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dgvPrize_EditingControlShowing);
            this.dgvPrize.KeyDown += new KeyEventHandler(this.dgvPrize_KeyDown);
            this.dgvPrize.KeyUp += new KeyEventHandler(this.dgvPrize_KeyUp);
            // 
            // colID
            // 
            this.colID.DataPropertyName = "ID";
            this.colID.HeaderText = "";
            this.colID.Name = "colID";
            this.colID.Visible = false;
            // 
            // colSortNo
            // 
            this.colSortNo.DataPropertyName = "SortNo";
            this.colSortNo.HeaderText = "序号";
            this.colSortNo.Name = "colSortNo";
            this.colSortNo.ReadOnly = true;
            this.colSortNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colSortNo.Width = 40;
            // 
            // colPrizeName
            // 
            this.colPrizeName.DataPropertyName = "PrizeName";
            this.colPrizeName.HeaderText = "奖项";
            this.colPrizeName.Name = "colPrizeName";
            this.colPrizeName.ReadOnly = true;
            this.colPrizeName.Width = 90;
            // 
            // colPrizeContent
            // 
            this.colPrizeContent.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colPrizeContent.DataPropertyName = "PrizeContent";
            this.colPrizeContent.HeaderText = "奖品";
            this.colPrizeContent.Name = "colPrizeContent";
            this.colPrizeContent.ReadOnly = true;
            // 
            // colWinWay
            // 
            this.colWinWay.HeaderText = "中奖方式";
            this.colWinWay.Name = "colWinWay";
            this.colWinWay.SortMode = DataGridViewColumnSortMode.Automatic;
            this.colWinWay.Width = 140;
            // 
            // colWinKey
            // 
            this.colWinKey.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colWinKey.DataPropertyName = "Name";
            this.colWinKey.HeaderText = "按键";
            this.colWinKey.Name = "colWinKey";
            this.colWinKey.Resizable = DataGridViewTriState.True;
            this.colWinKey.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.Location = new Point(374, 375);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(85, 28);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
            this.lblCount});
            this.statusStrip.Location = new Point(0, 425);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new Size(616, 22);
            this.statusStrip.TabIndex = 11;
            this.statusStrip.Visible = false;
            // 
            // lblCount
            // 
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(28, 17);
            this.lblCount.Text = "就绪";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(468, 375);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(85, 28);
            this.btnClose.TabIndex = 13;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblTip1
            // 
            this.lblTip1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTip1.AutoSize = true;
            this.lblTip1.ForeColor = Color.Tomato;
            this.lblTip1.Location = new Point(13, 363);
            this.lblTip1.Name = "lblTip1";
            this.lblTip1.Size = new Size(161, 12);
            this.lblTip1.TabIndex = 14;
            this.lblTip1.Text = "提示：单击单元格进行编辑";
            // 
            // lblTip2
            // 
            this.lblTip2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTip2.AutoSize = true;
            this.lblTip2.ForeColor = Color.Tomato;
            this.lblTip2.Location = new Point(13, 380);
            this.lblTip2.Name = "lblTip2";
            this.lblTip2.Size = new Size(209, 12);
            this.lblTip2.TabIndex = 14;
            this.lblTip2.Text = "提示：在按键列中按下按键即可设置";
            // 
            // lblTip3
            // 
            this.lblTip3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblTip3.AutoSize = true;
            this.lblTip3.ForeColor = Color.Tomato;
            this.lblTip3.Location = new Point(13, 397);
            this.lblTip3.Name = "lblTip3";
            this.lblTip3.Size = new Size(329, 12);
            this.lblTip3.TabIndex = 14;
            this.lblTip3.Text = "提示：选中行后按Delete键可取消该行的中奖设置";
            // 
            // frmPrizeWinWay
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(584, 415);
            this.Controls.Add(this.lblTip3);
            this.Controls.Add(this.lblTip2);
            this.Controls.Add(this.lblTip1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgvPrize);
            this.Controls.Add(this.statusStrip);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmPrizeWinWay";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "中奖方式";
            this.Load += new EventHandler(this.frmPrizeWinWay_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrize)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * A WinForms user control that edits a small fixed-layout grid of consumption items bound to a
 * DataTable, together with a formula combo box. InitData binds the table from
 * GuestStruct.GetOriginalItems. CheckIfInvalidModifyCell decides which cells are locked: they are
 * greyed out, and clicks and edits on them are cancelled. Clicking row 3, column 4 places the
 * hidden cmbGuest over that cell and writes the chosen text back through _lastCell. Callers read
 * the formula with GetConsumeFormula, check it with ValidConsumeFormula and ValidFieldHaveChecked,
 * and save the bound table with SaveGuestStruct.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace LuckyDraw.Modules {
    public class GuestForm : UserControl {
        /// <summary>
        /// The cell that cmbGuest writes into. It is set only by a click on row 3, column 4 and is
        /// kept after the combo is hidden.
        /// </summary>
        DataGridViewCell _lastCell;
        /// <summary>
        /// Makes the first Enter on the grid restyle locked cells once; later Enters skip it.
        /// </summary>
        bool _isLoaded = false;

        private IContainer components = null;
        private ToolTip toolTip1;
        private Label lblHelp;
        private ComboBox cmbFormula;
        private Label label10;
        private ComboBox cmbGuest;
        private DataGridView gridBinding;
        private DataGridViewTextBoxColumn colId;
        private DataGridViewCheckBoxColumn colSelected;
        private DataGridViewTextBoxColumn colCode;
        private DataGridViewTextBoxColumn colName;
        private DataGridViewTextBoxColumn colPrice;
        private DataGridViewTextBoxColumn colAdjust;
        private DataGridViewCheckBoxColumn colDirectEdit;
        private DataGridViewTextBoxColumn colKey;

        public GuestForm() {
            InitializeComponent();
        }
        void GuestForm_Load(object sender, EventArgs e) {
        }
        /// <summary>
        /// AutoGenerateColumns is off, so only the designer columns show, matched to table fields
        /// by DataPropertyName. Any exception is shown in a message box instead of being thrown.
        /// </summary>
        public void InitData() {
            try {
                gridBinding.AutoGenerateColumns = false;

                DataTable dt = (new LuckyDraw.Bll.GuestStruct()).GetOriginalItems();

                gridBinding.DataSource = dt;

                // Runs after binding because it needs the rows to exist. It reads row 4, so a
                // table with fewer than five rows throws, and that error is caught above.
                SetCellEnabled();
            } catch (Exception e) {
                MessageBox.Show(e.Message);
            }

        }

        #region === 消费项目列公式设置处理 ===
        /// <summary>
        /// Locked cells end editing and return first. Header clicks (index -1) never match a locked
        /// cell, so they fall through to the negative-index check.
        /// </summary>
        void gridBinding_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (CheckIfInvalidModifyCell(e.RowIndex, e.ColumnIndex)) {
                gridBinding.EndEdit();
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0) {
                return;
            }

            DataGridViewColumn dgvc = gridBinding.Columns[e.ColumnIndex];

            if (dgvc is DataGridViewTextBoxColumn) {
                gridBinding.BeginEdit(true);
            } else if (dgvc is DataGridViewCheckBoxColumn) {
                // Commits any pending edit and then writes the negated displayed value, so one
                // click flips the checkbox.
                DataGridViewCheckBoxCell checkCell = gridBinding.Rows[e.RowIndex].Cells[e.ColumnIndex] as DataGridViewCheckBoxCell;
                gridBinding.EndEdit();
                bool bChk = !(bool)checkCell.EditedFormattedValue;

                gridBinding.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = bChk;

                // The Selected checkbox in row 4 controls cmbFormula, the same rule SetCellEnabled
                // applies when loading.
                if (e.RowIndex == 4 && e.ColumnIndex == 1) {
                    this.cmbFormula.Enabled = bChk;
                }
            }

            //这种情况是点击了计算价格列
            if (e.ColumnIndex == 4 && e.RowIndex == 3) {
                gridBinding.BeginEdit(false);
                int x, y;
                // The display rectangle is relative to the grid, so the grid's location is added
                // because cmbGuest belongs to this control.
                Rectangle r = gridBinding.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                x = r.X;
                y = r.Y;
                _lastCell = gridBinding.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cmbGuest.Location = new Point(gridBinding.Location.X + x, gridBinding.Location.Y + y);
                cmbGuest.Visible = true;
                cmbGuest.Text = _lastCell.Value.ToString();
                //使下拉框显示下拉项列表
                cmbGuest.DroppedDown = true;
            }

        }

        /// <summary>
        /// Commits only when the list is closed and the combo has focus, as when the value is
        /// changed by keyboard. Mouse picks are handled by DropDownClosed.
        /// </summary>
        void cmbGuest_SelectedIndexChanged(object sender, EventArgs e) {
            if (!cmbGuest.DroppedDown && cmbGuest.Focused) {
                cmbGuest_DropDownClosed(sender, e);
            }
        }

        /// <summary>
        /// Does nothing until a cell has been clicked. Afterwards it copies the combo text into
        /// that cell and hides the overlay.
        /// </summary>
        void cmbGuest_DropDownClosed(object sender, EventArgs e) {
            if (_lastCell != null) {
                _lastCell.Value = cmbGuest.Text;
                cmbGuest.Visible = false;
            }
        }

        /// <summary>
        /// Only changes colours and never sets ReadOnly. Edits are blocked separately in
        /// gridBinding_CellBeginEdit.
        /// </summary>
        public void SetCellEnabled() {
            for (int iRow = 0; iRow < gridBinding.Rows.Count; iRow++) {
                for (int iCol = 0; iCol < gridBinding.Columns.Count; iCol++) {
                    if (CheckIfInvalidModifyCell(iRow, iCol)) {
                        gridBinding.Rows[iRow].Cells[iCol].Style.BackColor = Color.WhiteSmoke;
                        gridBinding.Rows[iRow].Cells[iCol].Style.ForeColor = Color.Gray;
                    }
                }
            }
            cmbFormula.Enabled = (bool)gridBinding.Rows[4].Cells[1].Value;
        }
        #endregion

        void gridBinding_Enter(object sender, EventArgs e) {
            if (!_isLoaded) {
                SetCellEnabled();
                _isLoaded = true;
            }
        }

        /// <summary>
        /// Clears the row's error text first, so an earlier message is removed even when another
        /// column is edited.
        /// </summary>
        void gridBinding_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
            gridBinding.Rows[e.RowIndex].ErrorText = "";
            if (e.ColumnIndex != 5) {
                return;
            }
            int adjustCount = 0;
            // Accepts only non-negative integers. For example, "3" passes, while "-1" or "a"
            // cancels and keeps the user in the cell. MaxInputLength 2 limits the value to 0–99.
            if (!int.TryParse(e.FormattedValue.ToString(), out adjustCount) || adjustCount < 0) {
                e.Cancel = true;
                gridBinding.Rows[e.RowIndex].ErrorText = "调剂人数只接受数字";
                MessageBox.Show("调剂人数只接受数字");
            }

        }

        /// <summary>
        /// Cancelling here stops locked cells from entering edit mode by keyboard as well as by
        /// click.
        /// </summary>
        void gridBinding_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            if (CheckIfInvalidModifyCell(e.RowIndex, e.ColumnIndex)) {
                //如果修改无效，使得单元格不可被编辑
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// 判断单元格是否不可编辑
        /// </summary>
        bool CheckIfInvalidModifyCell(int iRow, int iCol) {
            // Locked cells are column 4 in rows 0, 1, 2 and 4; column 5 in rows 1 and 2; and
            // column 6 in row 4. Row 3, column 4 stays open for the cmbGuest overlay.
            if (iCol == 4 && (iRow == 0 || iRow == 1 || iRow == 2 || iRow == 4)) {
                return true;
            }
            if (iCol == 5 && (iRow == 1 || iRow == 2)) {
                return true;
            }
            if (iCol == 6 && iRow == 4) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows label10's tooltip text in a message box.
        /// </summary>
        private void lblHelp_Click(object sender, EventArgs e) {
            MessageBox.Show(toolTip1.GetToolTip(label10));
        }

        void cmbFormula_KeyPress(object sender, KeyPressEventArgs e) {
            byte[] BuffBytes;
            // A digit, comma, minus or colon that the default code page encodes in two bytes is
            // rejected. Everything else is swallowed except backspace (char 8).
            BuffBytes = Encoding.Default.GetBytes(e.KeyChar.ToString());
            //数字、英文逗号、减号、英文冒号（半角）
            if (char.IsDigit(e.KeyChar) || e.KeyChar == ',' || e.KeyChar == '-' || e.KeyChar == ':') {
                if (BuffBytes.Length != 2) {
                    return;
                }
            }
            e.Handled = true;
            if (e.KeyChar == 8) {
                e.Handled = false;
            }
        }
        /// <summary>
        /// Write-only. Callers read the value back through GetConsumeFormula.
        /// </summary>
        public string ConsumeFormula {
            set {
                cmbFormula.Text = value;
            }
        }
        public string GetConsumeFormula() {
            string newFormula = cmbFormula.Text.Trim();
            if (newFormula != "") {
                // Turns the full-width comma and colon into ASCII and removes each literal "[?]".
                // Empty input is returned unchanged.
                newFormula = newFormula.Replace('，', ',').Replace('：', ':').Replace("，", "").Replace("[?]", "");
            }
            return newFormula;
        }
        //校验消费项目计算公式是否正确
        public bool ValidConsumeFormula() {
            // An empty formula counts as valid. The raw trimmed text is tested, not the normalised
            // GetConsumeFormula output.
            string strFormula = cmbFormula.Text.Trim();
            if (strFormula == "") {
                return true;
            }
            System.Text.RegularExpressions.Regex reg1, reg2, reg3;
            // Needs at least three patterns. The formula is valid if any of the first three
            // matches.
            String[] arrFormula = Bll.AmountCalcFormula.GetAmountFormulaFormat();
            reg1 = new Regex(arrFormula[0]);
            reg2 = new Regex(arrFormula[1]);
            reg3 = new Regex(arrFormula[2]);
            if (reg1.IsMatch(strFormula)) {
                return true;
            }
            if (reg2.IsMatch(strFormula)) {
                return true;
            }
            return reg3.IsMatch(strFormula);
        }
        /// <summary>
        /// Returns true if any row's Selected cell text equals "True"; an empty grid gives false.
        /// </summary>
        public bool ValidFieldHaveChecked() {
            bool blnIsCheckedRowHeader = false;
            foreach (DataGridViewRow row in gridBinding.Rows) {
                if (row.Cells[1].Value.ToString().Equals(System.Boolean.TrueString)) {
                    blnIsCheckedRowHeader = true;
                    break;
                }
            }
            return blnIsCheckedRowHeader;
        }
        //保存消费项目计算方案
        public bool SaveGuestStruct() {
            // Saves the bound DataTable. On an exception the message is shown and false is
            // returned.
            try {
                (new Bll.GuestStruct()).UpdateGuestStruct(gridBinding.DataSource as DataTable);
                return true;
            } catch (Exception e) {
                MessageBox.Show(e.Message);
                return false;
            }

        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The column order here sets the indices used above: 1 Selected, 4 Price, 5 Adjust, 6
        /// DirectEdit.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuestForm));
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle codeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle adjustCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cmbFormula = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbGuest = new System.Windows.Forms.ComboBox();
            this.gridBinding = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSelected = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAdjust = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDirectEdit = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colKey = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblHelp = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridBinding)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.BackColor = System.Drawing.Color.PaleGoldenrod;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 100;
            // 
            // cmbFormula
            // 
            this.cmbFormula.Items.AddRange(new object[] {
            "",
            "Formula1",
            "Formula2",
            "Formula3"});
            this.cmbFormula.Location = new System.Drawing.Point(84, 153);
            this.cmbFormula.Name = "cmbFormula";
            this.cmbFormula.Size = new System.Drawing.Size(389, 20);
            this.cmbFormula.TabIndex = 51;
            this.cmbFormula.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbFormula_KeyPress);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Location = new System.Drawing.Point(-1, 158);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 50;
            this.label10.Text = "Formula:";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // cmbGuest
            // 
            this.cmbGuest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGuest.FormattingEnabled = true;
            this.cmbGuest.Items.AddRange(new object[] {
            "Item1",
            "Item2"});
            this.cmbGuest.Location = new System.Drawing.Point(467, 35);
            this.cmbGuest.Name = "cmbGuest";
            this.cmbGuest.Size = new System.Drawing.Size(79, 20);
            this.cmbGuest.TabIndex = 49;
            this.cmbGuest.Visible = false;
            this.cmbGuest.SelectedIndexChanged += new System.EventHandler(this.cmbGuest_SelectedIndexChanged);
            this.cmbGuest.DropDownClosed += new System.EventHandler(this.cmbGuest_DropDownClosed);
            // 
            // gridBinding
            // 
            this.gridBinding.AllowUserToAddRows = false;
            this.gridBinding.AllowUserToDeleteRows = false;
            this.gridBinding.AllowUserToResizeRows = false;
            this.gridBinding.BackgroundColor = System.Drawing.Color.White;
            this.gridBinding.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridBinding.ColumnHeadersHeight = 28;
            this.gridBinding.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gridBinding.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colSelected,
            this.colCode,
            this.colName,
            this.colPrice,
            this.colAdjust,
            this.colDirectEdit,
            this.colKey});
            this.gridBinding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBinding.Location = new System.Drawing.Point(0, 0);
            this.gridBinding.Name = "gridBinding";
            this.gridBinding.RowHeadersVisible = false;
            rowsCellStyle.NullValue = null;
            this.gridBinding.RowsDefaultCellStyle = rowsCellStyle;
            this.gridBinding.RowTemplate.Height = 23;
            this.gridBinding.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gridBinding.Size = new System.Drawing.Size(561, 180);
            this.gridBinding.TabIndex = 48;
            this.gridBinding.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gridBinding_CellBeginEdit);
            this.gridBinding.Enter += new System.EventHandler(this.gridBinding_Enter);
            this.gridBinding.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gridBinding_CellValidating);
            this.gridBinding.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridBinding_CellClick);
            // 
            // colId
            // 
            this.colId.DataPropertyName = "Id";
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Visible = false;
            this.colId.Width = 5;
            // 
            // colSelected
            // 
            this.colSelected.DataPropertyName = "Selected";
            this.colSelected.HeaderText = "Selected";
            this.colSelected.Name = "colSelected";
            this.colSelected.Width = 55;
            // 
            // colCode
            // 
            this.colCode.DataPropertyName = "Code";
            codeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colCode.DefaultCellStyle = codeCellStyle;
            this.colCode.HeaderText = "Code";
            this.colCode.MaxInputLength = 1;
            this.colCode.Name = "colCode";
            this.colCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCode.Width = 60;
            // 
            // colName
            // 
            this.colName.DataPropertyName = "Name";
            this.colName.HeaderText = "Name";
            this.colName.MaxInputLength = 16;
            this.colName.Name = "colName";
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 150;
            // 
            // colPrice
            // 
            this.colPrice.DataPropertyName = "Price";
            this.colPrice.HeaderText = "Price";
            this.colPrice.MaxInputLength = 20;
            this.colPrice.Name = "colPrice";
            this.colPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrice.Width = 80;
            // 
            // colAdjust
            // 
            this.colAdjust.DataPropertyName = "Adjust";
            adjustCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colAdjust.DefaultCellStyle = adjustCellStyle;
            this.colAdjust.HeaderText = "Adjust";
            this.colAdjust.MaxInputLength = 2;
            this.colAdjust.Name = "colAdjust";
            this.colAdjust.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAdjust.Width = 70;
            // 
            // colDirectEdit
            // 
            this.colDirectEdit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDirectEdit.DataPropertyName = "DirectEdit";
            this.colDirectEdit.HeaderText = "DirectEdit";
            this.colDirectEdit.Name = "colDirectEdit";
            // 
            // colKey
            // 
            this.colKey.DataPropertyName = "Key";
            this.colKey.HeaderText = "Key";
            this.colKey.Name = "colKey";
            this.colKey.Visible = false;
            // 
            // lblHelp
            // 
            this.lblHelp.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHelp.Image = LuckyDraw.Properties.Resources.help;
            this.lblHelp.Location = new System.Drawing.Point(473, 155);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(68, 18);
            this.lblHelp.TabIndex = 52;
            this.lblHelp.Text = "Help";
            this.lblHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblHelp.Click += new System.EventHandler(this.lblHelp_Click);
            // 
            // GuestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.cmbFormula);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cmbGuest);
            this.Controls.Add(this.gridBinding);
            this.Name = "GuestForm";
            this.Size = new System.Drawing.Size(561, 180);
            this.Load += new System.EventHandler(this.GuestForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridBinding)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * Provides a dialog that adds a chosen number of units to a prize that already exists. On load it
 * reads the last won prize and fills the level list from the business layer. Filling that list
 * fires the selection handler, which refills the description list and pre-selects the last won
 * prize through the shared previousPrizeItem field. The Add button looks up the prize ID by level
 * and description, then calls the business layer to add the count. The form then closes with OK.
 */
namespace LuckyDraw
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class frmPrizeFastAdd : Form
    {
        private Button btnAdd;
        private Button btnCancel;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True once a click has selected the whole number after focus arrived; reset on Leave, so
        /// only the first click in each visit selects everything.
        /// </summary>
        private bool HasIntoEdit;
        private Label lblPrizeName;
        private NumericUpDown numPrizeNumber;
        private OpenFileDialog OpenFileDlg;
        /// <summary>
        /// Set only while the lists are first filled, so those fills can pre-select the last won
        /// prize; cleared at the end of Load.
        /// </summary>
        private PrizeInfo previousPrizeItem;
        private ComboBox txtPrizeItem;
        private ComboBox txtPrizeName;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label lblModifyPrize;
        private Label label4;
        private Label label5;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public frmPrizeFastAdd()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void frmPrizeFastAdd_Load(object sender, EventArgs e)
        {
            // Runs after InitializeComponent, so this 1000 replaces the designer's 10000 as the
            // upper bound.
            this.numPrizeNumber.Maximum = 1000M;
            // Must run before loadPrize, because filling the level list fires loadPrizeName, which
            // reads previousPrizeItem.
            this.loadPreviousPrize();
            this.loadPrize();
            // Cleared after the first fill, so later level changes select the first description
            // instead of the last won one.
            this.previousPrizeItem = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadPreviousPrize()
        {
            Bll.Prize prize = new Bll.Prize();
            this.previousPrizeItem = prize.GetLastWinPrize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadPrize()
        {
            try
            {
                foreach (DataRow row in new Bll.Prize().GetPrizeItems().Rows)
                {
                    this.txtPrizeItem.Items.Add(row["PrizeItem"]);
                }
                // Both assignments below can fire SelectedIndexChanged, which refills the
                // descriptions for the chosen level.
                if (this.previousPrizeItem != null)
                {
                    this.txtPrizeItem.Text = this.previousPrizeItem.PrizeItem;
                }
                // If the last won level matched no item, or there was none, the index is still -1
                // and the first level is taken.
                if ((this.txtPrizeItem.Items.Count > 0) && (this.txtPrizeItem.SelectedIndex == -1))
                {
                    this.txtPrizeItem.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void loadPrizeName()
        {
            // Replaces any items already in the description list, including the designer's
            // placeholder entries.
            DataTable prizeNames = new Bll.Prize().GetPrizeNames(this.txtPrizeItem.Text);
            this.txtPrizeName.Items.Clear();
            foreach (DataRow row in prizeNames.Rows)
            {
                this.txtPrizeName.Items.Add(row["PrizeName"]);
            }
            if (this.previousPrizeItem != null)
            {
                this.txtPrizeName.Text = this.previousPrizeItem.PrizeName;
            }
            else if (this.txtPrizeName.Items.Count > 0)
            {
                this.txtPrizeName.SelectedIndex = 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnAdd_Click(object sender, EventArgs e)
        {
            string prizeName = this.txtPrizeName.Text;
            string prizeItem = this.txtPrizeItem.Text;
            if (prizeItem.Equals(string.Empty) && prizeName.Trim().Equals(string.Empty))
            {
                MessageBox.Show("添加内容的 奖品描述，奖品等级 均不能为空\r\n或者请检查你添加的 描述,等级 是否对应，没有对应也不能添加");
                return;
            }
            try
            {
                // The control's range is 1 to 1000, so the cast always yields a positive count
                // that fits in an int.
                int addCount = (int)this.numPrizeNumber.Value;
                // Single quotes are doubled so that a name containing an apostrophe still forms a
                // valid SQL string literal. Only rows whose Remark is empty can match.
                int prizeID = DB.ExecuteScalarInt(string.Concat(new string[] { "SELECT ID FROM Prize WHERE PrizeName='", prizeName.Replace("'", "''"), "' AND PrizeItem='", prizeItem.Replace("'", "''"), "' AND Remark = ''" }));
                // A non-positive ID is read as no matching prize, so nothing is added.
                if (prizeID <= 0)
                {
                    MessageBox.Show("奖项不存在");
                    return;
                }
                new Bll.Prize().AddPrize(prizeID, addCount);
                frmMain.Instance.ClearScreen(false, true);
                // Setting DialogResult on a modal form closes it and returns OK to the code that
                // opened it.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void txtPrizeItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.loadPrizeName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numPrizeNumber_Enter(object sender, EventArgs e)
        {
            // Selects the whole displayed number. For example, a value of 25 becomes Select(0, 2),
            // so typing replaces the value.
            this.numPrizeNumber.Select(0, this.numPrizeNumber.Value.ToString().Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numPrizeNumber_Click(object sender, EventArgs e)
        {
            if (!this.HasIntoEdit)
            {
                // A mouse click after tabbing in would otherwise move the caret and undo the
                // selection made on Enter.
                this.numPrizeNumber_Enter(null, null);
                this.HasIntoEdit = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void numPrizeNumber_Leave(object sender, EventArgs e)
        {
            this.HasIntoEdit = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblModifyPrize_Click(object sender, EventArgs e)
        {
            frmPrizeModify modify = new frmPrizeModify();
            modify.ShowDialog();
            // If the management dialog changed any prizes, this form closes with OK as well.
            if (modify.IsChanged)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These are designer defaults. Load later lowers the count maximum, and loadPrizeName
        /// replaces the description items.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.numPrizeNumber = new NumericUpDown();
            this.label4 = new Label();
            this.txtPrizeItem = new ComboBox();
            this.btnCancel = new Button();
            this.btnAdd = new Button();
            this.OpenFileDlg = new OpenFileDialog();
            this.label2 = new Label();
            this.lblPrizeName = new Label();
            this.label1 = new Label();
            this.txtPrizeName = new ComboBox();
            this.label3 = new Label();
            this.lblModifyPrize = new Label();
            this.label5 = new Label();
            ((ISupportInitialize)this.numPrizeNumber).BeginInit();
            this.SuspendLayout();
            this.numPrizeNumber.Location = new Point(125, 96);
            this.numPrizeNumber.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.numPrizeNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrizeNumber.Name = "numPrizeNumber";
            this.numPrizeNumber.Size = new Size(53, 21);
            this.numPrizeNumber.TabIndex = 2;
            this.numPrizeNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numPrizeNumber.Click += new EventHandler(this.numPrizeNumber_Click);
            this.numPrizeNumber.Enter += new EventHandler(this.numPrizeNumber_Enter);
            this.numPrizeNumber.Leave += new EventHandler(this.numPrizeNumber_Leave);
            this.label4.BackColor = SystemColors.ButtonShadow;
            this.label4.Location = new Point(25, 141);
            this.label4.Name = "label4";
            this.label4.Size = new Size(280, 1);
            this.label4.TabIndex = 33;
            this.label4.Text = "label4";
            this.txtPrizeItem.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtPrizeItem.FormattingEnabled = true;
            this.txtPrizeItem.Location = new Point(125, 21);
            this.txtPrizeItem.Name = "txtPrizeItem";
            this.txtPrizeItem.Size = new Size(137, 20);
            this.txtPrizeItem.TabIndex = 0;
            this.txtPrizeItem.SelectedIndexChanged += new EventHandler(this.txtPrizeItem_SelectedIndexChanged);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(163, 162);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(73, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnAdd.Location = new Point(80, 162);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(73, 26);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            this.OpenFileDlg.DefaultExt = "xls";
            this.OpenFileDlg.Filter = "Excel文件(*.xls)|*.xls";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(86, 101);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "数量：";
            this.lblPrizeName.AutoSize = true;
            this.lblPrizeName.Location = new Point(62, 63);
            this.lblPrizeName.Name = "lblPrizeName";
            this.lblPrizeName.Size = new Size(65, 12);
            this.lblPrizeName.TabIndex = 16;
            this.lblPrizeName.Text = "奖品描述：";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(62, 26);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "奖品等级：";
            this.txtPrizeName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtPrizeName.FormattingEnabled = true;
            this.txtPrizeName.Items.AddRange(new object[] { "", "奖项1", "奖项2", "奖项3", "奖项4", "奖项5", "奖项6" });
            this.txtPrizeName.Location = new Point(125, 60);
            this.txtPrizeName.Name = "txtPrizeName";
            this.txtPrizeName.Size = new Size(137, 20);
            this.txtPrizeName.TabIndex = 1;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(179, 101);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "个";
            this.lblModifyPrize.AutoSize = true;
            this.lblModifyPrize.Font = new Font("宋体", 10f, FontStyle.Underline, GraphicsUnit.Point, (byte)134);
            this.lblModifyPrize.ForeColor = Color.Blue;
            this.lblModifyPrize.Location = new Point(245, 170);
            this.lblModifyPrize.Name = "lblModifyPrize";
            this.lblModifyPrize.Size = new Size(63, 14);
            this.lblModifyPrize.TabIndex = 34;
            this.lblModifyPrize.Text = "管理奖项";
            this.lblModifyPrize.Click += new EventHandler(this.lblModifyPrize_Click);
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.OrangeRed;
            this.label5.Location = new Point(88, 124);
            this.label5.Name = "label5";
            this.label5.Size = new Size(191, 12);
            this.label5.TabIndex = 35;
            this.label5.Text = "请选择已有的奖项后输入追加数量";
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(329, 200);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblModifyPrize);
            this.Controls.Add(this.txtPrizeName);
            this.Controls.Add(this.numPrizeNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtPrizeItem);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPrizeName);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrizeFastAdd";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "快速添加奖品";
            this.Load += new EventHandler(this.frmPrizeFastAdd_Load);
            ((ISupportInitialize)this.numPrizeNumber).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

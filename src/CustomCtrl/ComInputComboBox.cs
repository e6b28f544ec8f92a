using System;
using System.Windows.Forms;
using System.Data;
using LuckyDraw.Data;

namespace LuckyDraw.CustomCtrl
{
    /// <summary>
    /// Combox可以动态增加删除一些Item.
    /// </summary>
    public partial class ComInputComboBox : UserControl
    {
        public delegate void KeyPressHandler(object sender,KeyPressEventArgs e);

        #region 事件

        public event KeyPressHandler KeyPress;

        #endregion

        #region property

        /// <summary>
        /// 数据
        /// </summary>
        public object DataSource
        {
            set
            {
                this.cbo.DataSource = value;
            }
        }

        /// <summary>
        /// 值成员
        /// </summary>
        public string ValueMember
        {
            set
            {
                this.cbo.ValueMember = value;
            }
        }

        /// <summary>
        /// 显示成员
        /// </summary>
        public string DisplayMember
        {
            set
            {
                this.cbo.DisplayMember = value;
            }
        }
         
        /// <summary>
        /// 文本值在DropdownStyle 为DropDownList时也可用为初始化后查询赋值
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="value"></param>
        public void SetItemValue(string Key, string value)
        {
            // Assumes DataSource is a DataView or one of its rows, with the key in column 0 and
            // the text in column 1. Every row with a matching key sets the text, so the last match
            // wins.
            foreach (DataRowView row in (DataView)(this.cbo.DataSource))
            {
                if (Key == row.Row[0].ToString())
                {
                    this.cbo.SelectedText = row.Row[1].ToString();
                }
            }
        }

        public ComboBox cboBox
        {
            get
            {
                return this.cbo;
            }
        }

        /// <summary>
        /// 获取文本打索引
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                return this.cbo.SelectedIndex;
            }
            set
            {
                this.cbo.SelectedIndex = value;
            }
        }

        /// <summary>
        /// 获取文本
        /// </summary>  
        public string SelectedText
        {
            get
            {
                return this.cbo.Text;
            }
            set
            {
                this.cbo.Text = value;
            }
        }

        #endregion

        #region constructor

        public ComInputComboBox()
        {
            this.InitializeComponent();
        }

        #endregion

        #region add

        /// <summary>
        /// Adds the current text as a new row in the bound DataTable's "Text" column, then selects
        /// it as the last item. Empty text adds nothing.
        /// </summary>
        public void Add(object sender, EventArgs e)
        {
            if (cbo.Text != "")
            {
                DataTable DataTable = (DataTable)cbo.DataSource;
                DataRow newRowqcAA9 = DataTable.NewRow();
                newRowqcAA9["Text"] = this.cbo.Text.ToString();
                DataTable.Rows.Add(newRowqcAA9);
                this.cbo.SelectedIndex = this.cbo.Items.Count - 1;
            }
        }

        #endregion

        #region delete

        /// <summary>
        /// Deletes the selected row and then selects the first row. If the table has no rows left,
        /// the text is cleared. A negative index skips the delete but still resets the selection.
        /// </summary>
        public void Delete(object sender, EventArgs e)
        {
            if (cbo.Text != "")
            {
                DataTable DataTable = (DataTable)cbo.DataSource;
                int selrow = cbo.SelectedIndex;
                if (selrow >= 0)
                {
                    // Delete() only marks an Added row as detached, but the row stays in Rows
                    // until AcceptChanges. So Rows.Count may still include rows marked deleted.
                    DataTable.Rows[selrow].Delete();
                }
                if (DataTable.Rows.Count > 0)
                {
                    this.cbo.SelectedIndex = 0;
                }
                else
                {
                    this.cbo.Text = "";
                }
            }
        }

        #endregion

        #region set 页面初始化使用，避免与UtilityQueryTables冲突

        public void SetBaseData(DataTable dt)
        {
            cbo.DisplayMember = InputComboBoxTexts.TextColumn;
            cbo.ValueMember = InputComboBoxTexts.ValueColumn;
            cbo.DataSource = dt;

            // Throws if dt has no rows, because index 0 does not exist.
            cbo.SelectedIndex = 0;
        }

        #endregion

        #region Private

        /// <summary>
        /// Key Press
        /// </summary>
        private void boxText_Change(object sender, EventArgs e)
        {
            if (this.KeyPress != null)
               this.KeyPress(sender, null);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // With no bound source, rows are added to a new local DataTable that is not bound, so
            // the combo box does not show them.
            DataTable datatable = new DataTable();

            //获取列集合
            if (cbo.DataSource != null)
            {
                datatable = (DataTable)cbo.DataSource;
            }

            if (cbo.Text.Trim() != "")
            {
                // A duplicate check on the display column using the trimmed text. If a match is
                // found, the row's first column is shown, a message is displayed, and nothing is
                // added.
                DataRow[] dr = datatable.Select(string.Format(InputComboBoxTexts.FindByColumn, cbo.DisplayMember, cbo.Text.Trim()));
                if (dr.Length > 0)
                {
                    cbo.Text = dr[0].ItemArray[0].ToString();
                    if (this.KeyPress != null)
                        this.KeyPress(sender, null);
                    MessageBox.Show(LoadXML.QueryValue(InputComboBoxTexts.ItemExists), InputComboBoxTexts.Prompt, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                DataRow NewRow = datatable.NewRow();
                NewRow[cbo.DisplayMember] = cbo.Text.Trim();
                datatable.Rows.Add(NewRow);
            }

            if (this.KeyPress != null)
                this.KeyPress(sender, null);

            // Selects the last item even when nothing was added. With an empty list this sets the
            // index to -1.
            this.SelectedIndex = cbo.Items.Count - 1;
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (SelectedText.Length > 0) {
                // Deleting a row while enumerating the view changes the view. The loop relies on
                // every matching row being removed and the selection being reset to 0.
                foreach (DataRowView dr in this.cbo.DataSource as DataView)
                {
                    if (dr[this.cbo.DisplayMember].ToString().Equals(this.SelectedText))
                    {
                        dr.Row.Delete();
                        this.SelectedIndex = 0;
                    }
                }
            }
        }

        #endregion
    }
}

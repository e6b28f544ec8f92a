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
            // Assumes DataSource is a DataTable, as SetBaseData binds it, with the key in column 0
            // and the text in column 1. Every row with a matching key sets the text, so the last
            // match wins.
            foreach (DataRowView row in ((DataTable)this.cbo.DataSource).DefaultView)
            {
                if (Key == row.Row[0].ToString())
                {
                    this.SelectedText = row.Row[1].ToString();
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
                    // The list shows the table's default view, which leaves out rows marked
                    // deleted, while Rows keeps them until AcceptChanges.
                    DataTable.DefaultView[selrow].Row.Delete();
                }
                if (DataTable.DefaultView.Count > 0)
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
            cbo.SelectedIndex = dt.Rows.Count > 0 ? 0 : -1;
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
            // With no bound source, a new table with the value and text columns is bound once its
            // first row is added.
            DataTable datatable = new DataTable();

            //获取列集合
            if (cbo.DataSource != null)
            {
                datatable = (DataTable)cbo.DataSource;
            }
            else
            {
                datatable.Columns.Add(InputComboBoxTexts.ValueColumn);
                datatable.Columns.Add(InputComboBoxTexts.TextColumn);
                cbo.DisplayMember = InputComboBoxTexts.TextColumn;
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
                if (cbo.DataSource == null)
                    SetBaseData(datatable);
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
                // Select() copies the table's current rows, so rows can be deleted while the loop
                // runs. Every row with the text shown before the delete is removed, and the
                // selection goes back to the first item.
                string text = this.SelectedText;
                foreach (DataRow dr in ((DataTable)this.cbo.DataSource).Select())
                {
                    if (dr[this.cbo.DisplayMember].ToString().Equals(text))
                    {
                        dr.Delete();
                        this.SelectedIndex = this.cbo.Items.Count > 0 ? 0 : -1;
                    }
                }
            }
        }

        #endregion
    }
}

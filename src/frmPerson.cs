/*
 * Lists people in a paged grid, with an optional photo column, and handles searching, importing,
 * hand entry, number building, exporting and editing. Configuration flags read in frmPerson_Load
 * decide whether photos are shown, and then the first page is loaded. LoadPersons is the shared
 * refresh step: every action that may change the data calls it again, and it reads pageNum and the
 * search box each time. LoadPhotos runs inside LoadPersons before the table is bound, so the image
 * column already exists when the grid receives the table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Xml.XPath;

using LuckyDraw.Bll;
using Dv.WinForm.SplitButton;

namespace LuckyDraw
{
    public partial class frmPerson : Form
    {
        LuckyDraw.Bll.Persons ps = new Persons();

        /// <summary>
        /// Zero-based index of the page to show; LoadPersons clamps it into the valid range before
        /// using it.
        /// </summary>
        int pageNum = 0;
        /// <summary>
        /// Rows per page; paging only turns on when the total is larger than this.
        /// </summary>
        int pageSize = Persons.MaxShowPersonCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnPrevPage;
        private System.Windows.Forms.Button btnNextPage;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private Dv.WinForm.SplitButton.SplitButton splitButton1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.RadioButton rbList;
        private System.Windows.Forms.RadioButton rbShowPhoto;
        private System.Windows.Forms.Panel panel1;
        private Dv.WinForm.SplitButton.SplitButton splitButtonDownload;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewImageColumn colPhoto;

        #region 窗体

        public frmPerson()
        {
            InitializeComponent();
        }

        private void frmPerson_Load(object sender, EventArgs e)
        {
            // The IsPhotoDraw flag sets the photo radio button, both photo-related columns and
            // button12 together, so these always agree when the form opens.
            rbShowPhoto.Checked = LuckyDraw.Bll.MainConfigs.Config.IsPhotoDraw;
            dataGridViewTextBoxColumn4.Visible = Bll.MainConfigs.Config.IsPhotoDraw;
            colPhoto.Visible = Bll.MainConfigs.Config.IsPhotoDraw;
            button12.Enabled = LuckyDraw.Bll.MainConfigs.Config.IsPhotoDraw;
            splitButtonDownload.Visible = Bll.MainConfigs.Config.DownloadPersonInfo.Enabled;
            colName.Width = (rbShowPhoto.Checked ? 190 : colName.Width);//加大姓名列的宽度
            dataGridView1.VirtualMode = true;
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns[1].ToolTipText = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11854);
            dataGridView1.Columns[2].ToolTipText = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11854);
            dataGridView1.Columns[3].ToolTipText = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11854);
            LoadPersons();
            dataGridView1.Focus();
            // Photo mode needs a wider form; the width is raised to at least 730 pixels so the
            // photo column fits.
            if (rbShowPhoto.Checked)
            {
                if (this.Width < 730) { this.Width = 730; } else { this.Width = this.Width; }
            }
        }

        void LoadPersons()
        {
            try
            {
                string S = txtSearch.Text.Trim();
                // The page count comes from the overall person total, not from the search result,
                // so a search still pages against the full total.
                int totle_cout = new LuckyDraw.Bll.Persons().GetPersonTotal();//要返回的总行数
                btnPrevPage.Visible = (totle_cout > pageSize);
                btnNextPage.Visible = btnPrevPage.Visible;
                string limit = string.Empty;
                int pageCount = 0;
                // Example: 250 people with pageSize 100 gives Math.Ceiling(2.5) = 3 pages; a stale
                // pageNum of 5 is clamped to 2, giving an offset of 200.
                if (totle_cout > pageSize)
                {
                    decimal pages = Math.Ceiling((decimal)totle_cout / (decimal)pageSize);
                    pageCount = int.Parse(pages.ToString());
                    if (pageNum >= pageCount) { pageNum = pageCount - 1; }
                    if (pageNum < 0) { pageNum = 0; }
                    limit = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11878) + pageSize.ToString() + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11896) + (pageNum * pageSize).ToString();
                }
                // Prev/Next are only enabled or disabled while visible, so at the first or last
                // page the matching button is greyed out.
                if (btnPrevPage.Visible)
                {
                    btnPrevPage.Enabled = (pageNum > 0);
                    btnNextPage.Enabled = (pageNum < pageCount - 1);
                }

                DataTable dtpsone = null;
                // An empty search uses the unfiltered text plus the page limit.
                if (S == string.Empty)
                {
                    dtpsone = DB.GetTable(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11916) + limit);
                }
                else if (S.IndexOf(',') >= 0 || S.IndexOf('，') >= 0)
                {
                    S = S.Replace(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12028), jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(218)).Replace(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12034), "");
                    // Empty entries are dropped, so "a,,b" gives two names; input made only of
                    // commas gives zero names and falls back to the unfiltered branch.
                    string[] names = S.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    if (names.Length > 0)
                    {
                        string where = string.Empty;
                        foreach (string name in names)
                        {
                            where = where + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12040) + name + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12034);
                        }
                        // The first four characters of the accumulated text are cut off before the
                        // limit is appended.
                        dtpsone = DB.GetTable(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12072) + where.Substring(4) + limit);
                    }
                    else
                    {
                        dtpsone = DB.GetTable(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(11916) + limit);
                    }
                }
                else
                {
                    // A '*' typed by the user becomes the '%' wildcard; without one, the term is
                    // wrapped on both sides by the same looked-up text.
                    if (S.IndexOf('*') >= 0)
                    {
                        S = S.Replace('*', '%');
                    }
                    else
                    {
                        S = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12198) + S + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12198);
                    }
                    // Unlike the multi-name branch, the search term goes to DB.GetTable as a
                    // separate argument paired with a name, rather than being joined into the
                    // text.
                    dtpsone = DB.GetTable(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12204) + limit, jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12402), S);
                }

                if (rbShowPhoto.Checked) {
                    LoadPhotos(dtpsone);
                }
                dataGridView1.DataSource = dtpsone;

                // The status shows the overall total when there is no search term and otherwise
                // the number of rows returned.
                lblStatus.Text = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12422), (Equals(S, string.Empty) ? totle_cout : dtpsone.Rows.Count));
                // Buttons 2, 10 and 8 are enabled only when the current result has rows.
                button2.Enabled = (dtpsone.Rows.Count > 0);
                button10.Enabled = button2.Enabled;
                button8.Enabled = button2.Enabled;
                // After a search, focus goes back to the search box so the user can refine the
                // term.
                if (!S.Equals(string.Empty))
                {
                    txtSearch.Focus();
                }
            }
            catch (Exception ex1)
            {
                MessageBox.Show(ex1.Message);
            }
        }

        #endregion


        #region DataGridView

        /// <summary>
        /// Appends an Image column at the end of the table and fills it row by row. Rows with an
        /// empty file-name value keep a null image. If an exception occurs, it is shown and the
        /// rows already filled keep their images.
        /// </summary>
        void LoadPhotos(DataTable dt)
        {
            try
            {
                dt.Columns.Add(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12440), typeof(Image));
                // The index of the column just added, used to set each row's image by position.
                int i = dt.Columns.Count - 1;
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr[jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12460)].ToString() == "") { continue; }
                    dr[i] = LuckyDraw.Bll.ImagePro.FromImage(PathPro.PhotoPath + dr[jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12460)].ToString()); //读照片
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Draws a 1-based row number, right-aligned and vertically centred, in each row header; 4
        /// pixels are taken off the header width so the number does not touch the border.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y,
           dataGridView1.RowHeadersWidth - 4, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(),
            dataGridView1.RowHeadersDefaultCellStyle.Font, rectangle,
            dataGridView1.RowHeadersDefaultCellStyle.ForeColor,
            TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        #endregion
        #region 导入,导出

        //导入
        private void simpleButton3_Click(object sender, EventArgs e)
        {
            #region 导入
            // The ImportPersonFileName setting in Setting.config is read, and whether it is empty
            // is passed to the file dialog helper.
            AppConfigPro conf = new AppConfigPro("Setting.config");
            string fileName = ImportPerson.OpenExcelOrTxt(conf.AppConfigGet("ImportPersonFileName") == "");
            // A cancelled or empty selection ends the import with no change.
            if (string.IsNullOrEmpty(fileName)) { return; }
            lblStatus.Text = string.Format(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12502));
            // Two extensions go to the plain-text importer; any other file opens the
            // frmPersonImport dialog.
            if (fileName.EndsWith(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12520), StringComparison.OrdinalIgnoreCase))
            {
                ImportFromText(fileName);
            }
            else if (fileName.EndsWith(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12532), StringComparison.OrdinalIgnoreCase))
            {
                ImportFromText(fileName);
            }
            else
            { new frmPersonImport(fileName).ShowDialog(this); }
            // The setting is overwritten after every import that got this far, whichever path was
            // taken, and the list is then reloaded.
            conf.AppConfigSet("ImportPersonFileName", jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(4428));
            LoadPersons();
            #endregion
        }
        void ImportFromText(string filename)
        {
            try
            {

                List<PersonInfo> persons = ImportPerson.ReadPersonFromText(filename);
                if (persons != null)
                {
                    // AddNew returns an empty string when there is nothing to report; otherwise
                    // the message is shown, cut to 100 characters plus " ......" if it is longer.
                    string Result = new Persons().AddNew(persons);
                    if (!Result.Equals(string.Empty))
                    {
                        if (Result.Length <= 100)
                        {
                            MessageBox.Show(Result);
                        }
                        else { MessageBox.Show(Result.Substring(0, 100) + " ......"); }
                    }
                }
            }
            catch (Exception ex)
            {
                // The status text set before the import is cleared when reading or adding fails.
                lblStatus.Text = "";
                MessageBox.Show(ex.Message);
            }
        }


        private void simpleButton5_Click(object sender, EventArgs e)
        {
            frmPersonHandInput ph = new frmPersonHandInput();
            ph.ShowDialog(this);
            // The list is reloaded only if the dialog reports a change.
            if (ph.IsChanged)
            { LoadPersons(); }
        }
        /// <summary>
        /// 创建员工号
        /// </summary>
        private void btnBuildNumber_Click(object sender, EventArgs e)
        {
            // The dialog receives this form as an argument and also as its owner.
            frmPersonBuidNumber pb = new frmPersonBuidNumber(this);
            pb.ShowDialog(this);
            if (pb.IsChanged)
                LoadPersons();//按条件查询
        }
        //导出
        private void SimpleButton2_Click(object sender, EventArgs e)
        {
            try
            {
                Export FileExport = new Export();
                // The export works from the grid control, so it takes whatever the grid currently
                // holds.
                FileExport.ToXlsOrCsv(dataGridView1);
            }
            catch (Exception ex)
            {
                // Errors are shown with a looked-up prefix before the exception message.
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(12560) + ex.Message);
            }
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            EditSelectedPersons();
        }
        #endregion

        #region 编辑
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the column header row (index -1) are ignored; only data rows open
            // the editor.
            if (e.RowIndex >= 0)
            {
                EditSelectedPersons();
            }
        }
        #endregion
    }
}

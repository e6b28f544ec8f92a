/*
 * Event handlers for the person list form. They close the form, reload the grid, open the edit,
 * photo, string and winner-setting dialogs, page through results, and delete selected or listed
 * people from the Persons store along with their photo files. Deletions read IDs and Photo values
 * from the grid's bound DataRowView rows before LoadPersons rebinds the grid, so the order is
 * delete, then remove photos, then reload. pageNum is shared with LoadPersons: the paging buttons
 * move it and a changed query resets it to 0. Photo removal is skipped whenever chkKeepPhoto is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    public partial class frmPerson : Form
    {
        /// <summary>
        /// 增加显示的属性 - 支持动态修改状态栏文本内容
        /// <para>
        ///     由调用了该窗体的上级判断设置
        /// </para>
        /// </summary>
        public String ToolStatusText
        {
            // Write-only: the calling form assigns it, and the value goes straight into the status
            // label with no getter to read it back.
            set { lblStatus.Text = value; }
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PersonListKey_KeyDown(object sender, KeyEventArgs e)
        {
            // The shortcut key configured for the person list also closes this form, except while
            // the search box has focus, so typing that key into a query does not close it.
            if (e.KeyCode == MainConfigs.Config.ShortKey.PersonList)
            {
                if (!txtSearch.Focused)
                {
                    Close();
                }
            }
        }

        private void RefreshList_Click(object sender, EventArgs e)
        {
            LoadPersons();
        }

        /// <summary>
        /// Collects the ID of each selected row. Exactly one ID opens the single-person editor and
        /// two or more open the batch editor. The grid reloads only when the dialog returns OK, so
        /// cancelling leaves it as it was.
        /// </summary>
        private void EditSelectedPersons()
        {
            DialogResult dr;

            int selectedRowsCount = dataGridView1.SelectedRows.Count;
            if (selectedRowsCount.Equals(0))
            {
                MessageBox.Show("请选择要修改的员工!");
                return;
            }

            List<int> pList = new List<int>();
            foreach (DataGridViewRow row in dataGridView1.SelectedRows)
            {
                DataRowView drv = row.DataBoundItem as DataRowView;
                // The ID column is read as text and parsed, so a value that is not an integer
                // throws FormatException here.
                pList.Add(int.Parse(drv["ID"].ToString()));
            }

            if (pList.Count == 1)
            {
                dr = new frmPersonModify(pList[0]).ShowDialog();
            }
            else
            {
                // 修改多名员工
                dr = new frmPersonModifyBatch(pList).ShowDialog();
            }

            if (dr == DialogResult.OK)
                LoadPersons();
        }

        private void PersonGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (dataGridView1.Focused && e.KeyCode == Keys.Delete)
            {
                // Reuses the delete button handler with null arguments, which it never reads;
                // requiring grid focus leaves the Delete key alone in other controls.
                DeleteSelected_Click(null, null);
            }
        }

        private void DeleteSelected_Click(object sender, EventArgs e)
        {
            int selectedRowsCount = dataGridView1.SelectedRows.Count;
            if (selectedRowsCount.Equals(0))
            {
                MessageBox.Show("请选择要删除的员工!");
                return;
            }

            try
            {
                if (MessageBox.Show("真的要删除当前选择的员工吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Persons ps = new Persons();
                    // The IDs are gathered once and used for both the winner check and the partial
                    // delete.
                    List<int> list = DataGridViewHandler.GetSelectedRowID(dataGridView1);
                    if (ps.IsExistWinner(list))
                    {
                        if (System.Windows.Forms.MessageBox.Show("有被设置为中奖名单的\n员工将会被删除\n真的要删除吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // When every stored person is selected, for example 50 selected out of a total
                    // of 50, the no-argument Delete runs instead of passing the 50 IDs.
                    if (dataGridView1.SelectedRows.Count == ps.GetPersonTotal())
                    {
                        ps.Delete();
                    }
                    else
                    {
                        ps.Delete(list);
                    }

                    // Photos are removed after the records but before LoadPersons, because the
                    // Photo values come from the selected grid rows, which the reload replaces.
                    DeletePhotos(dataGridView1.SelectedRows);

                    LoadPersons();
                }
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
        }

        private void ClearList_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("真的要清空员工名单吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    Persons ps = new Persons();
                    // An empty query means the grid is unfiltered, so the no-argument Delete runs
                    // with no winner check. With a query, only the IDs of rows now in the grid are
                    // deleted, after a winner confirmation.
                    if (txtSearch.Text == "")
                        ps.Delete();
                    else
                    {
                        List<int> ids = new List<int>();
                        foreach (DataGridViewRow row in dataGridView1.Rows)
                        {
                            DataRowView drv = row.DataBoundItem as DataRowView;
                            ids.Add(int.Parse(drv["ID"].ToString()));
                        }
                        if (ps.IsExistWinner(ids))
                        {
                            if (MessageBox.Show("有被设置为中奖名单的\n员工将会被删除\n真的要删除吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return;
                        }

                        ps.Delete(ids);
                    }
                    DeleteRowPhotos(dataGridView1.Rows);
                    // The query text is cleared so the following refresh shows the full
                    // remaining list instead of an empty filtered result; clearing it refreshes
                    // the grid, so it comes after the photos are removed.
                    txtSearch.Text = string.Empty;
                    LoadPersons();
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

        /// <summary>
        /// Returns at once when the keep-photo box is checked; otherwise removes one file per
        /// selected row.
        /// </summary>
        public void DeletePhotos(DataGridViewSelectedRowCollection selectedRows)
        {
            if (chkKeepPhoto.Checked)
                return;

            foreach (DataGridViewRow row in selectedRows)
            {
                DataRowView drv = row.DataBoundItem as DataRowView;
                // The Photo column of the bound row is the photo file name, joined straight
                // onto the photo path.
                RemovePhoto(drv["Photo"].ToString());
            }
        }

        /// <summary>
        /// Same as DeletePhotos but over a whole row collection, used when clearing the list.
        /// </summary>
        private void DeleteRowPhotos(DataGridViewRowCollection rows)
        {
            if (chkKeepPhoto.Checked)
                return;

            foreach (DataGridViewRow row in rows)
            {
                DataRowView drv = row.DataBoundItem as DataRowView;
                RemovePhoto(drv["Photo"].ToString());
            }
        }

        private void RemovePhoto(string id)
        {
            // Rows with no value in the Photo column have no photo to remove, so they are skipped
            // rather than deleting a file named after the folder path itself.
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            try
            {
                System.IO.File.Delete(string.Concat(PathPro.PhotoPath, id));
            }
            catch (Exception exc)
            {
                // A failed delete is shown in a message box and swallowed, so the caller's loop
                // moves on to the next row.
                System.Windows.Forms.MessageBox.Show(exc.Message);
            }
        }

        private void QueryChanged(object sender, EventArgs e)
        {
            // A new search starts on its first page.
            pageNum = 0;
            LoadPersons();
        }

        private void frmPerson_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.H)
            {
                // Ctrl+H is tested first; any Ctrl combination with H opens the set-winner dialog
                // modally.
                BtnSetWinnerMan(null, null);
            }
            else if (e.Control && e.Alt && e.Shift && e.KeyCode == Keys.Delete)
            {
                // Ctrl+Alt+Shift+Delete calls Delete on a new FixWinners with no confirmation and
                // no grid reload.
                FixWinners fixWinners = new FixWinners();
                fixWinners.Delete();
            }
        }

        private void StringPro_Click(object sender, EventArgs e)
        {
            // Shown modeless, unlike the other dialogs here, so the person form stays usable while
            // it is open.
            frmStringPro frm = new frmStringPro();
            frm.Show();
        }

        private void Compress_Click(object sender, EventArgs e)
        {
            z5qD7N9YDxTYSX4rZKW();
            // button9 stays off while the compression call runs and is turned back on afterwards,
            // whatever the result.
            button9.Enabled = false;
            // A false result from the compression call is reported as a failure.
            if (!DB.Compression())
            {
                MessageBox.Show("压缩失败!");
            }
            button9.Enabled = true;
        }

        private void PersonGrid_SelectionChanged(object sender, EventArgs e)
        {
            // button4 and button8 follow one rule: they are enabled only while at least one row is
            // selected.
            button4.Enabled = dataGridView1.SelectedRows.Count > 0;
            button8.Enabled = button4.Enabled;
        }

        private void BtnSetWinnerMan(object sender, EventArgs e)
        {
                frmSetWinner SetWinner = new frmSetWinner();
                SetWinner.ShowDialog();
        }

        private void PrevPage_Click(object sender, EventArgs e)
        {
            // Page 0 is the first page, so going back from it does nothing; NextPage_Click has no
            // matching upper bound.
            if (pageNum <= 0)
                return;

            // Both paging buttons are switched off before pageNum changes and the grid reloads.
            btnPrevPage.Enabled = false;
            btnNextPage.Enabled = false;
            pageNum--;
            LoadPersons();
        }

        private void NextPage_Click(object sender, EventArgs e)
        {
            btnPrevPage.Enabled = false;
            btnNextPage.Enabled = false;
            pageNum++;
            LoadPersons();
        }

        private void CopyPhotoPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The copied folder path is the result of VeQX1B9aDSScgt8yBhQ() with PathPro.PhotoPath
            // appended, the same PhotoPath that RemovePhoto prefixes to file names.
            string folderPath = string.Concat(VeQX1B9aDSScgt8yBhQ(), PathPro.PhotoPath);
            try
            {
                Clipboard.SetData(DataFormats.Text, folderPath);
                MessageBox.Show("通讯录照片文件夹路径已复制到剪贴板，\n您现在可以进入照片文件夹进行拷贝录入操作了。" + folderPath, "提示");
            }
            catch (Exception exc)
            {
                // Clipboard access can throw. The error is shown together with the folder path, so
                // the user can still find the folder by hand.
                MessageBox.Show(
                    exc.Message,
                    "无法复制 "
                        + folderPath
                        + " 文件夹路径到剪贴板.\n请运行LuckyDraw.exe,然后点击主界面上"
                        + "的大头贴图片(如果LuckyDraw.exe已经在运行,请退出并重新运行该程序),查看该文件夹路径信息");
            }
        }

        private void PersonPhoto_Click(object sender, EventArgs e)
        {
            frmPersonPhoto frm = new frmPersonPhoto();
            frm.ShowDialog();
            // ShowDialog is modal, so the reload runs only after the photo window closes and picks
            // up any changes made there.
            LoadPersons();
        }

    }
}

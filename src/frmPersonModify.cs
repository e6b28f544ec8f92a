/*
 * Dialog for editing one person's number, remark, group and photo. The constructor stores the id,
 * and Load first fills the group list from Persons.GetGroupNames, then, for a positive id, fills
 * the fields from Persons.GetInfo and, when photo draw is on, widens the form to show the photo.
 * Clicking the photo copies a chosen image into the photo folder and keeps its file name in a
 * hidden text box. The modify button sends all trimmed fields to Persons.Modify and closes with OK
 * only on a positive result.
 */
using LuckyDraw.Bll;
using static LuckyDraw.Bll.MainConfigs;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace LuckyDraw
{
    /// <summary>
    /// 人员修改的窗体
    /// </summary>
    public class frmPersonModify : Form
    {
        /// <summary>
        /// Id of the person being edited; it stays 0 with the parameterless constructor, so Load
        /// then skips the lookup.
        /// </summary>
        private int personId;
        private IContainer components;
        private TextBox txtPersonNo;
        private Label lblPersonNo;
        private Button btnClose;
        private Button btnModify;
        private TextBox txtRemark;
        private Label lblRemark;
        private Label lblGroup;
        private ComboBox cboGroup;
        /// <summary>
        /// Hidden box holding only the photo file name under PathPro.PhotoPath; this name, not the
        /// image, is what gets saved.
        /// </summary>
        private TextBox txtPhoto;
        private PictureBox picPhoto;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmPersonModify()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">自增Id</param>
        public frmPersonModify(int id)
        {
            this.InitializeComponent();
            this.personId = id;
        }

        /// <summary>
        /// 载入事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void frmPersonModify_Load(object sender, EventArgs e)
        {
            this.LoadGroupNames();
            if (this.personId > 0) // 有ID的就是修改
            {
                PersonInfo info = new Persons().GetInfo(this.personId);
                // When no record is found the message is shown and the fields stay blank, but the
                // form remains open.
                if (info == null)
                {
                    MessageBox.Show("人员信息不存在!");
                    return;
                }
                this.txtPersonNo.Text = info.PersonNo;
                this.txtRemark.Text = info.Remark;
                this.txtPhoto.Text = info.Photo;
                this.cboGroup.Text = info.GroupName;
                // The form starts 322 wide with the 110-wide photo box hidden at x 277; widening
                // to 415 makes room to show it.
                if (MainConfigs.Config.IsPhotoDraw)
                {
                    this.Width = 415;
                    this.picPhoto.Visible = true;
                    this.LoadPhoto(info.Photo);
                }
            }
        }

        /// <summary>
        /// 载入图像
        /// </summary>
        /// <param name="photoName">文件名</param>
        private void LoadPhoto(string photoName)
        {
            try
            {
                if (!string.IsNullOrEmpty(photoName))
                {
                    // The folder and name are joined by plain concatenation, so the stored value
                    // is treated as a bare file name.
                    string imageName = PathPro.PhotoPath + photoName;
                    if (File.Exists(imageName))
                        this.picPhoto.Image = ImagePro.FromImage(imageName);
                    else
                        this.picPhoto.Image = Properties.Resources.defaultPhoto;
                }
                else
                {
                    this.picPhoto.Image = Properties.Resources.defaultPhoto;
                }
            }
            catch (Exception ex)
            {
                // Image errors are logged and shown, but the form stays usable.
                LogFile.WriteLog("执行否：" + ex.Message);
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 刷新分组
        /// </summary>
        private void LoadGroupNames()
        {
            DataTable groupNames = new Persons().GetGroupNames();
            // The blank first item lets the user choose no group.
            this.cboGroup.Items.Add(string.Empty);
            foreach (DataRow row in groupNames.Rows)
            {
                // Items are the raw cell values of the GroupName column.
                this.cboGroup.Items.Add(row["GroupName"]);
            }
        }

        /// <summary>
        /// 执行修改
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Only the number is required; remark, group and photo may be empty.
            if (this.txtPersonNo.Text.Trim().Equals(string.Empty))
            {
                // The message is built from the label text with its full-width colon trimmed, so
                // "编号：" yields "编号不能为空".
                MessageBox.Show(this.lblPersonNo.Text.TrimEnd(new char[] { '：' }) + "不能为空");
                return;
            }
            try
            {
                PersonInfo info = new PersonInfo(this.personId,
                    this.txtPersonNo.Text.Trim(), this.txtRemark.Text.Trim(),
                    this.cboGroup.Text.Trim(), this.txtPhoto.Text.Trim());
                Persons persons = new Persons();
                // Only a positive return counts as success; setting DialogResult closes this modal
                // dialog and reports OK to the caller, otherwise the Persons error text is shown
                // and the form stays open.
                if (persons.Modify(info) > 0)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show(persons.errorInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// 执行关闭
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose also carries DialogResult.Cancel and is the CancelButton, so Esc and this
            // click both end with Cancel.
            base.Close();
        }

        /// <summary>
        /// 浏览图片
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">参数</param>
        private void picPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                string path = DialogPro.OpenImageDialog();
                // A null path skips the copy and leaves the current photo as it is.
                if (path != null)
                {
                    // The result is used as a name under PhotoPath; an empty result leaves both
                    // the image and the stored name unchanged.
                    string strDstFile = FilePro.CopyFile(path, PathPro.PhotoPath);
                    if (!string.IsNullOrEmpty(strDstFile))
                    {
                        this.picPhoto.Image = ImagePro.FromImage(PathPro.PhotoPath + strDstFile);
                        // The new name is only written to the record when Modify is clicked.
                        this.txtPhoto.Text = strDstFile;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">bool类型值</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal, not from the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPersonNo = new TextBox();
            this.lblPersonNo = new Label();
            this.btnClose = new Button();
            this.btnModify = new Button();
            this.txtRemark = new TextBox();
            this.lblRemark = new Label();
            this.lblGroup = new Label();
            this.cboGroup = new ComboBox();
            this.txtPhoto = new TextBox();
            this.picPhoto = new PictureBox();
            ((ISupportInitialize)this.picPhoto).BeginInit();
            base.SuspendLayout();
            this.txtPersonNo.Location = new System.Drawing.Point(115, 35);
            this.txtPersonNo.MaxLength = 50;
            this.txtPersonNo.Name = "txtPersonNo";
            this.txtPersonNo.Size = new Size(156, 21);
            this.txtPersonNo.TabIndex = 0;
            this.lblPersonNo.AutoSize = true;
            this.lblPersonNo.Location = new System.Drawing.Point(17, 40);
            this.lblPersonNo.Name = "lblPersonNo";
            this.lblPersonNo.Size = new Size(101, 12);
            this.lblPersonNo.TabIndex = 4;
            this.lblPersonNo.Text = "编号：";
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(196, 161);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnModify.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnModify.Location = new System.Drawing.Point(115, 161);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new Size(75, 26);
            this.btnModify.TabIndex = 2;
            this.btnModify.Text = "修改(&M)";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new EventHandler(this.btnModify_Click);
            this.txtRemark.Location = new System.Drawing.Point(115, 73);
            this.txtRemark.MaxLength = 50;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new Size(156, 21);
            this.txtRemark.TabIndex = 1;
            this.lblRemark.AutoSize = true;
            this.lblRemark.Location = new System.Drawing.Point(65, 78);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new Size(53, 12);
            this.lblRemark.TabIndex = 4;
            this.lblRemark.Text = "备注：";
            this.lblGroup.AutoSize = true;
            this.lblGroup.Location = new System.Drawing.Point(65, 113);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Size = new Size(53, 12);
            this.lblGroup.TabIndex = 4;
            this.lblGroup.Text = "分组：";
            this.cboGroup.FormattingEnabled = true;
            this.cboGroup.Location = new System.Drawing.Point(115, 110);
            this.cboGroup.MaxLength = 20;
            this.cboGroup.Name = "cboGroup";
            this.cboGroup.Size = new Size(111, 20);
            this.cboGroup.TabIndex = 5;
            this.txtPhoto.Location = new System.Drawing.Point(256, 110);
            this.txtPhoto.MaxLength = 50;
            this.txtPhoto.Name = "txtPhoto";
            this.txtPhoto.Size = new Size(15, 21);
            this.txtPhoto.TabIndex = 1;
            this.txtPhoto.Visible = false;
            this.picPhoto.BorderStyle = BorderStyle.FixedSingle;
            this.picPhoto.Cursor = Cursors.Hand;
            this.picPhoto.Location = new System.Drawing.Point(277, 25);
            this.picPhoto.Name = "picPhoto";
            this.picPhoto.Size = new Size(110, 140);
            this.picPhoto.SizeMode = PictureBoxSizeMode.Zoom;
            this.picPhoto.TabIndex = 7;
            this.picPhoto.TabStop = false;
            this.picPhoto.Visible = false;
            this.picPhoto.Click += new EventHandler(this.picPhoto_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            base.ClientSize = new Size(322, 207);
            base.Controls.Add(this.picPhoto);
            base.Controls.Add(this.cboGroup);
            base.Controls.Add(this.txtRemark);
            base.Controls.Add(this.txtPersonNo);
            base.Controls.Add(this.btnClose);
            base.Controls.Add(this.btnModify);
            base.Controls.Add(this.lblRemark);
            base.Controls.Add(this.lblGroup);
            base.Controls.Add(this.lblPersonNo);
            base.Controls.Add(this.txtPhoto);
            this.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmPersonModify";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改人员";
            base.Load += new EventHandler(this.frmPersonModify_Load);
            ((ISupportInitialize)this.picPhoto).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

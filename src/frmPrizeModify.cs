/*
 * Adds a new prize or edits an existing one, depending on whether a positive id was passed to the
 * constructor. On load it fills the group lists from Persons and the picture list from the prize
 * image folder. In edit mode it also copies the stored PrizeInfo into the controls. The count
 * controls all feed ValidateDrawCount, which writes the number of rounds into lblMessage. Saving
 * checks the inputs, builds a PrizeInfo through GetPrizeInfo and passes it to Prize.Modify or
 * Prize.AddNew, then sets IsChanged when the call returns an empty string; picture commands copy,
 * delete or rename files in that folder and keep the combo box items in step.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;

using LuckyDraw.CustomCtrl;
using LuckyDraw.Bll;

#endregion

namespace LuckyDraw
{
    /// <summary>
    /// 奖项修改窗口
    /// </summary>
    public partial class frmPrizeModify : Form
    {
        /// <summary>
        /// Zero in add mode, from the parameterless constructor; a positive value is the record
        /// being edited, and GetPrizeInfo copies it into PrizeInfo.ID so saving chooses Modify over
        /// AddNew.
        /// </summary>
        private int id;
        /// <summary>
        /// Set only after Prize.Modify or Prize.AddNew returns an empty string, and it stays true
        /// if the user then carries on adding more prizes.
        /// </summary>
        private bool isChanged = false;
        private string MaxWinnerError = "总抽奖数大于数据库中的符合条件人数（{0}），请修改！";

        /// <summary>
        /// 对数据进行了修改，true是修改，false没有修改
        /// </summary>
        public bool IsChanged { get { return isChanged; } }

        #region Constructors
        /// <summary>
        /// 添加窗口
        /// </summary>
        public frmPrizeModify()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 编辑窗口
        /// </summary>
        /// <param name="id"></param>
        public frmPrizeModify(int id)
            : this()
        {
            // The chained constructor has already built the controls; the id is first read in the
            // Load handler, so storing it here is enough.
            this.id = id;
        }
        #endregion

        #region Events
        private void frmPrizeModify_Load(object sender, EventArgs e)
        {
            // Groups are loaded before InitializeData, because restoring the checked groups needs
            // chkListBox to already hold the items.
            InitializeGroup();
            InitFileName();
            // A positive id means edit mode: load the record and switch the title and button text.
            if (id > 0)
            {
                InitializeData();
                this.Text = Constants.WindowsTitle;
                btnModify.Text = Constants.OK;
            }
            else if (cboFilterGroupName.Items.Count > 0)
            {
                // Index 0 is the Constants.AllGroup entry that InitializeGroup adds first.
                cboFilterGroupName.SelectedIndex = 0;
            }
            numPrizeCount.ValueChanged += new EventHandler(numPrizeCount_ValueChanged);
            numParts.ValueChanged += new EventHandler(numPrizeCount_ValueChanged);
            // Replaces the designer placeholder in lblMessage with the message for the current
            // values.
            ValidateDrawCount();
        }

        /// <summary>
        /// Adds Constants.AllGroup as the first combo entry, then one entry per GroupName row to
        /// both the combo box and chkListBox; chkListBox gets no AllGroup entry.
        /// </summary>
        private void InitializeGroup()
        {
            DataTable dt = new Persons().GetGroupNames();
            cboFilterGroupName.Items.Add(Constants.AllGroup);
            foreach (DataRow item in dt.Rows)
            {
                cboFilterGroupName.Items.Add(item["GroupName"]);
                chkListBox.AddItems(item["GroupName"]);
            }
        }

        /// <summary>
        /// All the count handlers simply rerun ValidateDrawCount.
        /// </summary>
        private void numPerWinnerCount_ValueChanged(object sender, EventArgs e)
        {
            ValidateDrawCount();
        }

        private void numPrizeCount_ValueChanged(object sender, EventArgs e)
        {
            ValidateDrawCount();
        }

        private void numPerWinnerCount_Leave(object sender, EventArgs e)
        {
            ValidateDrawCount();
        }

        private void numPrizeCount_Leave(object sender, EventArgs e)
        {
            ValidateDrawCount();
        }

        /// <summary>
        /// If the total is below the batch size it shows only the warning; otherwise it reports
        /// rounds as ceiling(total / batch). Example: total 10, batch 3 gives ceiling(3.33) = 4
        /// rounds. The batch minimum of 1 rules out division by zero.
        /// </summary>
        private void ValidateDrawCount()
        {
            if (numPrizeCount.Value < numPerWinnerCount.Value)
            {
                lblMessage.Text = Constants.CountIsLessThanColumnsMessage;
                return;
            }

            lblMessage.Text = String.Format("共分{0}轮抽取",
                Math.Ceiling(numPrizeCount.Value / numPerWinnerCount.Value));

            // Remainder case, traced for 10 and 3: 10 − floor(3.33) × 3 = 1, which is the size of
            // the last, partial round appended to the message.
            if ((numPrizeCount.Value % numPerWinnerCount.Value) != decimal.Zero)
            {
                lblMessage.Text += String.Format(Constants.CountIsMoreThanColumnsMessage,
                    numPrizeCount.Value - Math.Floor(numPrizeCount.Value / numPerWinnerCount.Value) * numPerWinnerCount.Value);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 保存修改
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Runs before any check, so the cache is cleared even when the validation below
            // rejects the input.
            Gloable.ClearCache(true, true);

            // Rejected only when both the prize level and the prize name are blank; either one
            // alone is enough.
            if (txtPrize.Text.Trim().Equals(string.Empty) && txtPrizeName.Text.Trim().Equals(string.Empty))
            {
                MessageBox.Show("奖文不能为空！");
                return;
            }

            if (numPerWinnerCount.Value > numPrizeCount.Value)
            {
                MessageBox.Show("总抽奖人数不能小于每批抽奖人数！");
                return;
            }

            // In add mode txtDrawedCount keeps its designer value "0"; in edit mode it holds the
            // stored DrawedCount.
            if (numPrizeCount.Value < int.Parse(txtDrawedCount.Text.Trim()))
            {
                MessageBox.Show("总抽奖人数不能小于已中奖人数！");
                return;
            }

            // numJump ranges from 0 to 200 and must also not exceed the total.
            if (numJump.Value > numPrizeCount.Value)
            {
                MessageBox.Show("跳列数不能大于总抽奖人数！");
                return;
            }

            try
            {
                // Built inside the try, so any parse exception from GetPrizeInfo is shown by the
                // catch below.
                PrizeInfo info = GetPrizeInfo();
                Prize prize = new Prize();
                string result;

                if (info.ID > 0)   //是修改
                {
                    result = prize.Modify(info);
                }
                else //添加
                {
                    result = prize.AddNew(new List<PrizeInfo>() { info });
                }

                // An empty string means success; any other text is shown as the error, and the
                // dialog stays open.
                if (!result.Equals(string.Empty))
                {
                    MessageBox.Show(result);
                    return;
                }

                isChanged = true;

                // Edit mode closes with OK, while add mode asks whether to enter another prize.
                if (id > 0)
                {
                    DialogResult = DialogResult.OK;
                }
                else if (MessageBox.Show("添加成功，是否继续添加？", Constants.WindowsTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //清空部分数据，用于下次添加
                    txtPrize.Text = string.Empty;
                    txtPrizeName.Text = string.Empty;
                    // Resets the combo to the AllGroup entry; chkListBox and numJump keep their
                    // values for the next prize.
                    cboFilterGroupName.SelectedIndex = 0;
                    cboPictureFileName.Text = string.Empty;
                    // Each assignment raises ValueChanged, so lblMessage is recalculated for the
                    // reset values.
                    numPrizeCount.Value = 1;
                    numParts.Value = 1;
                    numPerWinnerCount.Value = 1;
                    txtPerGroupWinCount.Text = "";
                    txtPerGroupWinCountWay.Text = "";
                }
                else
                {
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private PrizeInfo GetPrizeInfo()
        {
            PrizeInfo info = new PrizeInfo();
            info.ID = id;
            info.PrizeName = txtPrizeName.Text;
            info.PrizeItem = txtPrize.Text;

            // Replaces each Constants.Comma with Constants.Space and strips the Constants.AllGroup
            // text. A selection showing only AllGroup is therefore stored as an empty GroupName,
            // which InitializeData reads back as all groups checked.
            info.GroupName = chkListBox.TextValue.Replace(Constants.Comma, Constants.Space).Replace(Constants.AllGroup, "");
            // The range is 1 to 99999, so the value always fits an int.
            info.PrizeCount = int.Parse(numPrizeCount.Value.ToString());

            // Choosing the Constants.NoPicture entry stores an empty file name.
            info.PictureFile = cboPictureFileName.Text.Trim().Equals(Constants.NoPicture) ==
                true ? "" : cboPictureFileName.Text.Trim();

            info.PerCount = int.Parse(numPerWinnerCount.Value.ToString());
            // Same rounding as ValidateDrawCount, so a total of 10 with a batch of 3 stores 4
            // batches.
            info.Batches = int.Parse(Math.Ceiling(numPrizeCount.Value / numPerWinnerCount.Value).ToString());
            // A blank box, as in a new prize before the settings dialog is used, is stored as 0.
            info.PerGroupWinCount = (txtPerGroupWinCount.Text.Trim() == "") ? 0 : int.Parse(txtPerGroupWinCount.Text.Trim());
            // True only for the Distribute text; the Random text or a blank box gives false.
            info.PerGroupWinCountWay = (txtPerGroupWinCountWay.Text == Constants.PerGroupWinCountWay_Distribute);
            info.JumpColumns = int.Parse(numJump.Value.ToString());
            return info;
        }

        private void InitializeData()
        {
            string groupname = "";
            try
            {
                PrizeInfo model = new Prize().GetInfo(id);
                // With no record found, saving is disabled and the controls keep their defaults.
                if (model == null)
                {
                    MessageBox.Show("没有该编号的记录！请使用客户端重新登陆！");
                    btnModify.Enabled = false;
                    return;
                }

                // A stored count outside the control's 1 to 99999 range makes the Value setter
                // throw, and the catch below reports it and stops loading the remaining fields.
                this.numPrizeCount.Value = decimal.Parse(model.PrizeCount.ToString());
                this.numPerWinnerCount.Value = decimal.Parse(model.PerCount.ToString());

                this.txtPrize.Text = model.PrizeItem;
                this.txtPrizeName.Text = model.PrizeName;
                this.cboPictureFileName.Text = model.PictureFile;
                this.txtPerGroupWinCount.Text = model.PerGroupWinCount.ToString();
                // The reverse of GetPrizeInfo: false is shown as a blank box rather than the
                // Random text.
                this.txtPerGroupWinCountWay.Text = model.PerGroupWinCountWay ? Constants.PerGroupWinCountWay_Distribute : "";
                this.numJump.Value = decimal.Parse(model.JumpColumns.ToString());

                //用于判断哪些分组可以抽（多次抽奖）
                groupname = new Persons().GetGroupNameByCamma();
                // An empty GroupName means all groups, matching how GetPrizeInfo stores the
                // AllGroup choice.
                if (string.IsNullOrEmpty(model.GroupName))
                {
                    chkListBox.CheckedAll();
                    chkListBox.TextValue = Constants.AllGroup;
                }
                else
                {
                    // Checks each comma-separated group; when the stored value equals the string
                    // from GetGroupNameByCamma, the text shows AllGroup instead of the list.
                    chkListBox.SetSelectedItems(model.GroupName.Split(new char[] { ',' }));
                    if (model.GroupName == groupname)
                        chkListBox.TextValue = Constants.AllGroup;
                }

                // The drawn count is shown only when it is positive; otherwise the box keeps "0"
                // for the check in btnModify_Click.
                if (model.DrawedCount > 0)
                {
                    this.txtDrawedCount.Visible = true;
                    this.labelDrawedCount.Visible = true;
                    this.txtDrawedCount.Text = model.DrawedCount.ToString();
                }

                picPrize.Image = ImagePro.FromImage(@PathPro.PrizeImagePath +
                    model.PictureFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the preview from the image folder plus the chosen name; a failure is shown in a
        /// message box.
        /// </summary>
        private void cboPictureFileName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string path = PathPro.PrizeImagePath + cboPictureFileName.Text.Trim();


                this.picPrize.Image = ImagePro.FromImage(path);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnImportPrizePhoto_Click(object sender, EventArgs e)
        {
            try
            {
                string resName = DialogPro.OpenImageDialog();

                // A null result means the dialog was cancelled.
                if (resName == null) return;


                string fileName = FilePro.CopyFile(@resName, PathPro.PrizeImagePath);
                // Nothing is shown or listed unless CopyFile returns a name for the copied file.
                if (string.IsNullOrEmpty(fileName))
                {
                    return;
                }
                else//真正的生成了文件，写到数据库
                {
                    picPrize.Image = ImagePro.FromImage(@PathPro.PrizeImagePath + fileName);
                    cboPictureFileName.Items.Add(fileName);
                    cboPictureFileName.Text = fileName;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates the image folder if it is missing and returns early, leaving the list empty.
        /// Otherwise it adds a blank entry and then each file whose extension exactly matches one
        /// of the five listed; the comparison is case-sensitive, so ".JPG" is skipped.
        /// </summary>
        private void InitFileName()
        {
            try
            {
                DirectoryInfo pathInfo = new DirectoryInfo(@PathPro.PrizeImagePath);

                if (!pathInfo.Exists)
                {
                    Directory.CreateDirectory(pathInfo.FullName);
                    return;
                }

                //清空一下picfile
                cboPictureFileName.Items.Add("");
                foreach (FileInfo fileInfo in pathInfo.GetFiles())
                {
                    if (fileInfo.Extension.Equals(".gif")
                        || fileInfo.Extension.Equals(".jpg")
                        || fileInfo.Extension.Equals(".bmp")
                        || fileInfo.Extension.Equals(".png")
                        || fileInfo.Extension.Equals(".jpeg"))
                    {
                        cboPictureFileName.Items.Add(fileInfo.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the file for the current combo text if it exists, removes the matching item and
        /// clears the preview.
        /// </summary>
        private void tsmiDeletePicture_Click(object sender, EventArgs e)
        {
            try
            {
                string picturename = @PathPro.PrizeImagePath + cboPictureFileName.Text.Trim();

                if (File.Exists(picturename))
                    File.Delete(picturename);

                cboPictureFileName.Items.Remove(cboPictureFileName.Text.Trim());
                picPrize.Image = null;
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        private void btnPrizeRename_Click(object sender, EventArgs e)
        {
            try
            {
                string picturename = @PathPro.PrizeImagePath + cboPictureFileName.Text.Trim();

                // Renaming needs the selected file to exist.
                if (!File.Exists(picturename))//没有其他文件要替换的
                    return;

                frmFileRename f1 = new frmFileRename(picturename);
                if (f1.ShowDialog(this) == DialogResult.OK)
                {
                    //rename picture
                    cboPictureFileName.Items.Remove(cboPictureFileName.Text.Trim());

                    cboPictureFileName.Items.Add(f1.NewFileName);


                    cboPictureFileName.Text = f1.NewFileName;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message);
            }
        }

        /// <summary>
        /// frmPrizeModify窗口的按钮
        /// 设置每组中奖人数及分配方式
        /// </summary>
        private void btnPerWinnerCountSet_Click(object sender, EventArgs e)
        {
            // On OK, the chosen values go into the hidden text boxes, which GetPrizeInfo reads
            // when saving.
            frmPrizeModifySet frm = new frmPrizeModifySet(id);
            if (frm.ShowDialog(this) != DialogResult.OK)
                return;

            txtPerGroupWinCount.Text = frm.PerGroupWinCount.ToString();
            txtPerGroupWinCountWay.Text =
                (frm.PerGroupWinCountWay == true) ? Constants.PerGroupWinCountWay_Distribute : Constants.PerGroupWinCountWay_Random;
        }
        #endregion

        #region Methods
        #endregion
    }
}

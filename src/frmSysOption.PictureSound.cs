/*
 * Fills the option form's picture, background-music and sound dropdowns from folders under the
 * application directory, creating any folder that is missing. The add buttons copy a user-chosen
 * file into the matching folder and select the new entry. The selection handlers play that entry
 * through PlayHelper, first stopping whatever was playing. The leading entry of each list is
 * treated as no file, so the handlers skip playback at index 0. The isLoadingOptions flag keeps
 * those handlers from playing anything while the lists are being filled.
 */
using LuckyDraw.Bll.Player;
using System;
using System.IO;
using System.Windows.Forms;

namespace LuckyDraw
{
    public partial class frmSysOption : Form
    {
        /// <summary>
        /// Fills four folder-backed lists in turn (cboImage2 and cboBackgroundMusic on the way).
        /// One catch covers the whole method, so a failure in an early folder leaves the later
        /// lists unloaded.
        /// </summary>
        private void LoadFileLists()
        {
            try
            {
                this.cboImage1.Items.Clear();
                // Setting this flag makes the selection handlers return at once, so changing
                // SelectedIndex below plays nothing.
                this.isLoadingOptions = true;
                DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath + "str28706");
                FileInfo[] files;
                // When the folder is missing, it is created and the list stays empty, with not
                // even the leading entry.
                if (directoryInfo.Exists)
                {
                    // This fixed first entry is index 0, which the selection handlers treat as
                    // nothing chosen.
                    this.cboImage1.Items.Add("str15902");
                    files = directoryInfo.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fileInfo = files[i];
                        // Only .png and .jpg files are listed. The check ignores case, so ".PNG"
                        // matches too.
                        if (fileInfo.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase) || fileInfo.Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase))
                        {
                            this.cboImage1.Items.Add(fileInfo.Name);
                        }
                    }
                    int index = this.cboImage1.FindString("str28840");
                    // FindString returns -1 when there is no match. A result of -1 or 0 both
                    // select the leading entry. For example, a match at 3 selects 3, and no match
                    // selects 0.
                    this.cboImage1.SelectedIndex = index > 0 ? index : 0;
                }
                else
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                this.cboImage2.Items.Clear();
                directoryInfo = new DirectoryInfo(Application.StartupPath + "str28736");
                if (directoryInfo.Exists)
                {
                    this.cboImage2.Items.Add("str15902");
                    files = directoryInfo.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fileInfo2 = files[i];
                        if (fileInfo2.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase) || fileInfo2.Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase))
                        {
                            this.cboImage2.Items.Add(fileInfo2.Name);
                        }
                    }
                    int index = this.cboImage2.FindString("str28856");
                    this.cboImage2.SelectedIndex = index > 0 ? index : 0;
                }
                else
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                this.cboBackgroundMusic.Items.Clear();
                directoryInfo = new DirectoryInfo(Application.StartupPath + "str28762");
                if (directoryInfo.Exists)
                {
                    this.cboBackgroundMusic.Items.Add("str15902");
                    // Unlike the image folders, every file here is listed, whatever its extension.
                    files = directoryInfo.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fileInfo3 = files[i];
                        this.cboBackgroundMusic.Items.Add(fileInfo3.Name);
                    }
                    int index = this.cboBackgroundMusic.FindString("str28874");
                    this.cboBackgroundMusic.SelectedIndex = index > 0 ? index : 0;
                }
                else
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                directoryInfo = new DirectoryInfo(Application.StartupPath + "str1844");
                if (directoryInfo.Exists)
                {
                    // Both sound lists are cleared only when the folder exists. If it is missing,
                    // any old items are kept.
                    this.cboSound1.Items.Clear();
                    this.cboSound2.Items.Clear();
                    this.cboSound1.Items.Add("str15902");
                    this.cboSound2.Items.Add("str15902");
                    files = directoryInfo.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fileInfo4 = files[i];
                        string extension = fileInfo4.Extension;
                        // These extension tests are exact, case-sensitive string comparisons,
                        // unlike the image filter.
                        if (extension == "str610" || extension == "str1862" || extension == "str1876" || extension == "str1888" || extension.Equals("str1900"))
                        {
                            this.cboSound1.Items.Add(fileInfo4.Name);
                            this.cboSound2.Items.Add(fileInfo4.Name);
                        }
                    }
                    int index = this.cboSound1.FindString("str28894");
                    this.cboSound1.SelectedIndex = index > 0 ? index : 0;
                    int index2 = this.cboSound1.FindString("str1912");
                    this.cboSound2.SelectedIndex = index2 > 0 ? index2 : 0;
                }
                else
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Handles both image add buttons. The sender's Name picks the target: one name goes to
        /// cboImage1, and any other button goes to cboImage2.
        /// </summary>
        private void AddImageButton_Click(object b, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.Filter = "str28914";
            openFileDialog.DefaultExt = ".jpg";
            // Cancelling the dialog returns before anything is copied.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                if (((Button)b).Name.Equals("str28976"))
                {
                    // The value CopyFile returns is added as the list item, and the selection
                    // handlers later join it to the folder path.
                    string value = LuckyDraw.Bll.FilePro.CopyFile(openFileDialog.FileName, "str28706");
                    this.cboImage1.Items.Add(value);
                    // Selecting the new last item raises the list's selection change, so the new
                    // file is previewed unless options are loading.
                    this.cboImage1.SelectedIndex = this.cboImage1.Items.Count - 1;
                }
                else
                {
                    string value2 = LuckyDraw.Bll.FilePro.CopyFile(openFileDialog.FileName, "str28736");
                    this.cboImage2.Items.Add(value2);
                    this.cboImage2.SelectedIndex = this.cboImage2.Items.Count - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void AddBackgroundMusicButton_Click(object b, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.Filter = "str29006";
            openFileDialog.DefaultExt = ".jpg";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The copied file's returned name is appended and selected, which triggers the
                // background-music preview.
                string fileName = LuckyDraw.Bll.FilePro.CopyFile(openFileDialog.FileName, "str28762");
                this.cboBackgroundMusic.Items.Add(fileName);
                this.cboBackgroundMusic.SelectedIndex = this.cboBackgroundMusic.Items.Count - 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// PublicFun.OpenFilePath supplies the source path. The name check below sends any button
        /// other than the matched one to cboSound2.
        /// </summary>
        private void AddSoundButton_Click(object b, EventArgs e)
        {
            try
            {
                string sourceFile = PublicFun.OpenFilePath();
                // A null path means no file was picked, so nothing is copied.
                if (sourceFile == null)
                {
                    return;
                }
                string fileName = LuckyDraw.Bll.FilePro.CopyFile(sourceFile, "str1844");
                if (((Button)b).Name == "str29068")
                {
                    this.cboSound1.Items.Add(fileName);
                    this.cboSound1.SelectedIndex = this.cboSound1.Items.Count - 1;
                }
                else
                {
                    this.cboSound2.Items.Add(fileName);
                    this.cboSound2.SelectedIndex = this.cboSound2.Items.Count - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Each of the three selection handlers follows the same steps: skip while loading, stop
        /// playback, ignore index 0, then play the file only if it exists.
        /// </summary>
        private void FirstListSelection_Changed(object b, EventArgs e)
        {
            if (this.isLoadingOptions)
            {
                return;
            }
            // Stopping first ensures a new selection, including index 0, ends the previous preview
            // and disables btnStop.
            this.StopButton_Click(null, null);
            if (this.cboImage1.SelectedIndex.Equals(0))
            {
                return;
            }
            // Builds the path as the base directory, then the folder string, then the item text,
            // with no separator added between them.
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "str28706" + this.cboImage1.SelectedItem;
            // A listed file that has since been deleted is skipped silently, and btnStop stays
            // disabled.
            if (File.Exists(filePath))
            {
                PlayHelper.Play(filePath);
                this.btnStop.Enabled = true;
            }
        }
        private void SecondListSelection_Changed(object b, EventArgs e)
        {
            if (this.isLoadingOptions)
            {
                return;
            }
            this.StopButton_Click(null, null);
            if (this.cboImage2.SelectedIndex.Equals(0))
            {
                return;
            }
            // The explicit string cast throws if the selected item is not a string. The other two
            // handlers rely on string concatenation instead.
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "str28736" + (string)this.cboImage2.SelectedItem;
            if (File.Exists(filePath))
            {
                PlayHelper.Play(filePath);
                this.btnStop.Enabled = true;
            }
        }
        private void BackgroundMusicSelection_Changed(object b, EventArgs e)
        {
            if (this.isLoadingOptions)
            {
                return;
            }
            this.StopButton_Click(null, null);
            if (this.cboBackgroundMusic.SelectedIndex.Equals(0))
            {
                return;
            }
            string filePath = AppDomain.CurrentDomain.BaseDirectory + "str28762" + this.cboBackgroundMusic.SelectedItem;
            if (File.Exists(filePath))
            {
                PlayHelper.Play(filePath);
                this.btnStop.Enabled = true;
            }
        }
        /// <summary>
        /// Also called directly with null arguments by the selection handlers. It does not use its
        /// parameters.
        /// </summary>
        private void StopButton_Click(object b, EventArgs e)
        {
            PlayHelper.Stop();
            this.btnStop.Enabled = false;
        }
        private void ColorButton_Click(object b, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            // Only OK applies the color. Cancel leaves the label's current BackColor.
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.lblColor.BackColor = colorDialog.Color;
        }
    }
}

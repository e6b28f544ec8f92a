using LuckyDraw.Bll.Player;
using System;
using System.IO;
using System.Windows.Forms;

namespace LuckyDraw
{
    public partial class frmSysOption : Form
    {
        /// <summary>
        /// Fills each list from its folder under the startup path. Where a folder exists, index 0
        /// always holds a placeholder entry and the files follow. Where a folder is missing, it is
        /// created and its list is left empty with no selection.
        /// </summary>
        private void LoadFileLists()
        {
            try
            {
                this.ySc0ocj2iD.Items.Clear();
                // Raised before any SelectedIndex is set below, so the selection-changed handlers
                // return at once instead of playing files while the lists are being filled.
                this.isReady = true;
                DirectoryInfo directoryInfo = new DirectoryInfo(Application.StartupPath + "str28706");
                FileInfo[] files;
                if (directoryInfo.Exists)
                {
                    this.ySc0ocj2iD.Items.Add("str15902");
                    files = directoryInfo.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fileInfo = files[i];
                        // Only .png and .jpg files are listed, in any letter case.
                        if (fileInfo.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase) || fileInfo.Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase))
                        {
                            this.ySc0ocj2iD.Items.Add(fileInfo.Name);
                        }
                    }
                    // FindString returns -1 when nothing matches. A match at 0 is the placeholder
                    // anyway, so both cases select index 0.
                    int index = this.ySc0ocj2iD.FindString("str28840");
                    this.ySc0ocj2iD.SelectedIndex = index > 0 ? index : 0;
                }
                else
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                this.KWs0EGvcff.Items.Clear();
                directoryInfo = new DirectoryInfo(Application.StartupPath + "str28736");
                if (directoryInfo.Exists)
                {
                    this.KWs0EGvcff.Items.Add("str15902");
                    files = directoryInfo.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fileInfo2 = files[i];
                        if (fileInfo2.Extension.Equals(".png", StringComparison.OrdinalIgnoreCase) || fileInfo2.Extension.Equals(".jpg", StringComparison.OrdinalIgnoreCase))
                        {
                            this.KWs0EGvcff.Items.Add(fileInfo2.Name);
                        }
                    }
                    int index = this.KWs0EGvcff.FindString("str28856");
                    this.KWs0EGvcff.SelectedIndex = index > 0 ? index : 0;
                }
                else
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                this.JCQIAXCxMb.Items.Clear();
                directoryInfo = new DirectoryInfo(Application.StartupPath + "str28762");
                if (directoryInfo.Exists)
                {
                    this.JCQIAXCxMb.Items.Add("str15902");
                    files = directoryInfo.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fileInfo3 = files[i];
                        // Every file in this folder is listed, whatever its extension.
                        this.JCQIAXCxMb.Items.Add(fileInfo3.Name);
                    }
                    int index = this.JCQIAXCxMb.FindString("str28874");
                    this.JCQIAXCxMb.SelectedIndex = index > 0 ? index : 0;
                }
                else
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }

                directoryInfo = new DirectoryInfo(Application.StartupPath + "str1844");
                if (directoryInfo.Exists)
                {
                    // Both sound lists read the same folder and must stay in step, so their
                    // placeholder and file entries are added together.
                    this.C120G4hhSf.Items.Clear();
                    this.JIZIXAyoVE.Items.Clear();
                    this.C120G4hhSf.Items.Add("str15902");
                    this.JIZIXAyoVE.Items.Add("str15902");
                    files = directoryInfo.GetFiles();
                    for (int i = 0; i < files.Length; i++)
                    {
                        FileInfo fileInfo4 = files[i];
                        string extension = fileInfo4.Extension;
                        // Unlike the image lists, these extension checks are case-sensitive, so
                        // for example ".WAV" does not match ".wav".
                        if (extension == "str610" || extension == "str1862" || extension == "str1876" || extension == "str1888" || extension.Equals("str1900"))
                        {
                            this.C120G4hhSf.Items.Add(fileInfo4.Name);
                            this.JIZIXAyoVE.Items.Add(fileInfo4.Name);
                        }
                    }
                    int index = this.C120G4hhSf.FindString("str28894");
                    this.C120G4hhSf.SelectedIndex = index > 0 ? index : 0;
                    int index2 = this.C120G4hhSf.FindString("str1912");
                    this.JIZIXAyoVE.SelectedIndex = index2 > 0 ? index2 : 0;
                }
                else
                {
                    Directory.CreateDirectory(directoryInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the remaining lists from loading; the lists already done keep
                // their entries.
                MessageBox.Show(ex.Message);
            }
        }
        private void AddImageButton_Click(object b, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.AutoUpgradeEnabled = true;
            openFileDialog.Filter = "str28914";
            openFileDialog.DefaultExt = ".jpg";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The button's name decides which image folder and list receive the copied file.
                if (((Button)b).Name.Equals("str28976"))
                {
                    // The name returned by CopyFile is what gets listed, so it is the name the
                    // selection handlers later look for in the folder.
                    string value = LuckyDraw.Bll.FilePro.CopyFile(openFileDialog.FileName, "str28706");
                    this.ySc0ocj2iD.Items.Add(value);
                    // Selecting the new last entry shows the added file as the current choice.
                    this.ySc0ocj2iD.SelectedIndex = this.ySc0ocj2iD.Items.Count - 1;
                }
                else
                {
                    string value2 = LuckyDraw.Bll.FilePro.CopyFile(openFileDialog.FileName, "str28736");
                    this.KWs0EGvcff.Items.Add(value2);
                    this.KWs0EGvcff.SelectedIndex = this.KWs0EGvcff.Items.Count - 1;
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
                string text = LuckyDraw.Bll.FilePro.CopyFile(openFileDialog.FileName, "str28762");
                this.JCQIAXCxMb.Items.Add(text);
                this.JCQIAXCxMb.SelectedIndex = this.JCQIAXCxMb.Items.Count - 1;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void AddSoundButton_Click(object b, EventArgs e)
        {
            try
            {
                // A null result means no file was chosen, so nothing is copied.
                string text = PublicFun.OpenFilePath();
                if (text == null)
                {
                    return;
                }
                // Both sound lists share one folder, so the file is copied there before the button
                // name decides which list shows it.
                string text2 = LuckyDraw.Bll.FilePro.CopyFile(text, "str1844");
                if (((Button)b).Name == "str29068")
                {
                    this.C120G4hhSf.Items.Add(text2);
                    this.C120G4hhSf.SelectedIndex = this.C120G4hhSf.Items.Count - 1;
                }
                else
                {
                    this.JIZIXAyoVE.Items.Add(text2);
                    this.JIZIXAyoVE.SelectedIndex = this.JIZIXAyoVE.Items.Count - 1;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void FirstListSelection_Changed(object b, EventArgs e)
        {
            // Set while the lists are being filled, so that loading does not start playback.
            if (this.isReady)
            {
                return;
            }
            // Stops any earlier playback first, so only one file plays at a time and the stop
            // control is reset.
            this.StopButton_Click(null, null);
            int num2 = this.ySc0ocj2iD.SelectedIndex;
            // Index 0 is the placeholder entry, which has no file to play.
            if (num2.Equals(0))
            {
                return;
            }
            // Combines the folder name with the listed file name. This has to name the same folder
            // that LoadFileLists scanned and that CopyFile copied into.
            string text = AppDomain.CurrentDomain.BaseDirectory + "str28706" + this.ySc0ocj2iD.SelectedItem;
            if (File.Exists(text))
            {
                PlayHelper.Play(text);
                // The stop control is enabled only while something is playing.
                this.CVR088WrUi.Enabled = true;
            }
        }
        private void SecondListSelection_Changed(object b, EventArgs e)
        {
            if (this.isReady)
            {
                return;
            }
            this.StopButton_Click(null, null);
            int num2 = this.KWs0EGvcff.SelectedIndex;
            if (num2.Equals(0))
            {
                return;
            }
            string text = AppDomain.CurrentDomain.BaseDirectory + "str28736" + (string)this.KWs0EGvcff.SelectedItem;
            if (File.Exists(text))
            {
                PlayHelper.Play(text);
                this.CVR088WrUi.Enabled = true;
            }
        }
        private void BackgroundMusicSelection_Changed(object b, EventArgs e)
        {
            if (this.isReady)
            {
                return;
            }
            this.StopButton_Click(null, null);
            int num2 = this.JCQIAXCxMb.SelectedIndex;
            if (num2.Equals(0))
            {
                return;
            }
            string text = AppDomain.CurrentDomain.BaseDirectory + "str28762" + this.JCQIAXCxMb.SelectedItem;
            if (File.Exists(text))
            {
                PlayHelper.Play(text);
                this.CVR088WrUi.Enabled = true;
            }
        }
        private void StopButton_Click(object b, EventArgs e)
        {
            PlayHelper.Stop();
            // This method is also called with null arguments from the selection handlers, so it
            // must not use its parameters.
            this.CVR088WrUi.Enabled = false;
        }
        private void ColorButton_Click(object b, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // A colour is applied only when the dialog returns OK; cancelling keeps the current
            // colour.
            this.lxmI18TcPN.BackColor = colorDialog.Color;
        }
    }
}

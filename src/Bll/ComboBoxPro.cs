/*
 * Fills WinForms combo boxes with file names from a folder, and selects an item by matching a
 * stored value. Both SetSelected overloads read each entry as a ListItem and compare its Value.
 * The Bind methods add a fixed first entry, then the qualifying file names, as plain strings, and
 * show any exception in a message box instead of throwing it.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace LuckyDraw.Bll
{
    public class ComboBoxPro
    {
        /// <summary>
        /// 循环遍历combobox下拉列表的值，如果值跟文件中配置某一个值相同，则设为选中
        /// </summary>
        /// <param name="box">下拉列表控件</param>
        /// <param name="selectedValue">选中的值</param>
        public static void SetSelected(ComboBox box, string selectedValue)
        {
            // A null value leaves the current selection untouched.
            if (selectedValue == null) { return; }
            
            // Each entry is cast to ListItem; the first entry whose Value matches wins, and later
            // duplicates are ignored.
            foreach (ListItem item in box.Items)
            {
                if (item.Value == selectedValue)
                {
                    box.SelectedItem = item;
                    return;
                }
            }
        }


        /// <summary>
        /// 循环遍历combobox下拉列表的值，如果值跟文件中配置某一个值相同，则设为选中; 选中的值为空时，设为指定的默认值; 未找到且下拉列表未选中时，选中第一项
        /// </summary>
        /// <param name="box">下拉列表控件</param>
        /// <param name="selectedValue">选中的值</param>
        /// <param name="defaultValue">默认值</param>
        public static void SetSelected(ComboBox box, string selectedValue, string defaultValue)
        {
            // A null value switches to the default value; if the default is not found, the
            // selection stays as it was and the first-item fallback below is skipped.
            if (selectedValue == null)
            {
                foreach (ListItem li in box.Items)
                {
                    if (li.Value == defaultValue)
                    {
                        box.SelectedItem = li;
                        return;
                    }
                }
                return;
            }

            foreach (ListItem item in box.Items)
            {
                if (item.Value == selectedValue)
                {
                    box.SelectedItem = item;
                    return;
                }
            }

            // This fallback runs only when the value matched nothing. With items A and B, no
            // selection and value C, index 0 (A) is chosen; an existing selection is kept.
            if(box.Items.Count > 0)
            {
                if(box.SelectedIndex == -1)
                {
                    box.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Items are not cleared here, so a second call on the same box appends the entries again.
        /// Only .js and .idx files are listed, with the extension compared regardless of case.
        /// </summary>
        public static void BindSound(ComboBox cboBox, string filePath)
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(filePath);
                if (dirInfo.Exists)
                {
                    cboBox.Items.Add("随机");
                    FileInfo[] fileInfos = dirInfo.GetFiles();
                    for (int i = 0; i < fileInfos.Length; i++)
                    {
                        FileInfo file = fileInfos[i];
                        if (file.Extension.Equals(".js", StringComparison.OrdinalIgnoreCase)
                            || file.Extension.Equals(".idx", StringComparison.OrdinalIgnoreCase))
                        {
                            cboBox.Items.Add(file.Name);
                        }
                    }
                }
                else
                {
                    // When the folder is missing it is created, and the box gets no entries, not
                    // even the fixed first one.
                    Directory.CreateDirectory(dirInfo.FullName);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }


        public static void BindImage(ComboBox cboBox, string filePath)
        {
            try
            {
                // Clearing first means a rebind replaces the list instead of appending to it.
                cboBox.Items.Clear();
                DirectoryInfo dirInfo = new DirectoryInfo(filePath);
                if (dirInfo.Exists)
                {
                    cboBox.Items.Add("随机");
                    FileInfo[] fileInfos = dirInfo.GetFiles();
                    for (int i = 0; i < fileInfos.Length; i++)
                    {
                        FileInfo file = fileInfos[i];
                        // Name includes the extension, so the three exact-name exclusions match
                        // only files that have no extension.
                        if (!(file.Extension.Equals(".db", StringComparison.OrdinalIgnoreCase)
                            || file.Extension.Equals(".Thumbs", StringComparison.OrdinalIgnoreCase)
                            || file.Name.Equals("原背景图片", StringComparison.OrdinalIgnoreCase)
                            || file.Name.Equals("Animation", StringComparison.OrdinalIgnoreCase)
                            || file.Name.Equals("Font", StringComparison.OrdinalIgnoreCase)))
                        {
                            cboBox.Items.Add(file.Name);
                        }
                    }
                }
                else
                {
                    Directory.CreateDirectory(dirInfo.FullName);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message);
            }
        }

    }
}

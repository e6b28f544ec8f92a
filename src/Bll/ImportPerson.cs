/*
 * Lets the user pick a participant file and loads participants from it. OpenExcelOrTxt returns the
 * chosen path, which the caller hands to one of the two readers. ImportPersonExcel reads the first
 * sheet, checks it against the grid, drops blank rows and saves the result through Persons,
 * showing any failure in a message box instead of throwing. ReadPersonFromText parses a
 * comma-separated text file line by line and returns the list for the caller to save.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using LuckyDraw.XlsReader;
using System.IO;

namespace LuckyDraw.Bll
{
    /// <summary>
    /// 导入参与者(XLS,TXT)并COMMIT
    /// </summary>
    public class ImportPerson
    {

        /// <summary>
        /// Import Data,We will validate data when user press "导入". 
        /// </summary>
        public StringBuilder ErrorMsg = new StringBuilder();


        /// <summary>
        /// 导入参与者
        ///选择XLS格式文件，自动跳转到Sheet表所在目录，导入文件
        /// </summary>
        public static string OpenExcelOrTxt(bool initDirectory)
        {
            OpenFileDialog fd;
            // The loop body always ends in break, so the dialog is configured exactly once.
            while (true)
            {
                fd = new OpenFileDialog();

                if (initDirectory)
                {
                    // The data folder is applied only when requested; otherwise the dialog opens
                    // in its default location.
                    fd.InitialDirectory = System.Windows.Forms.Application.StartupPath + Properties.LuckyDrawResource.Data_Directory;
                }

                fd.Filter = Properties.LuckyDrawResource.FileDialog_Filter;
                fd.Multiselect = false;
                fd.CheckFileExists = true;
                fd.CheckPathExists = true;
                fd.DefaultExt = Properties.LuckyDrawResource.FileDialog_DefaultExt;
                break;
            }
            
            // Cancel yields an empty string, which callers can test for; any other dialog result
            // returns the chosen file name.
            return fd.ShowDialog() == DialogResult.Cancel ? string.Empty : fd.FileName;
        }

        /// <summary>
        /// 导入Excel文件
        /// </summary>
        /// <param name="fileName"></param>
        public static void ImportPersonExcel(DataGridView dgv,string fileName)
        {
            try
            {
                MainReader mainRead = new MainReader(fileName);
                // Index 0 selects the first sheet; a null table means the reader failed and
                // ErrString holds the reason.
                DataTable dataTable = mainRead.ImportData(0);

                if (dataTable == null)
                {
                    MessageBox.Show(mainRead.ErrString);
                    return;
                }
                //空值
                if (dataTable.Rows.Count == 0)
                {
                    // An empty sheet returns silently, with no message and nothing saved.
                    return;
                }
                //设置第一行为列标题
                mainRead.FirstRowAsColumnTitle(dataTable);

                //验证文件是否合法，因为我们选择的文件Schema可以是大数据记录的那几个字段
                dataTable = ImportDataValidate.ValidColoumnAndRows(dgv, dataTable);

                // The validator returns null when the columns or rows do not fit the grid, leaving
                // the reason in its static ErrorMsg.
                if (dataTable == null)
                {
                    MessageBox.Show(ImportDataValidate.ErrorMsg.ToString());
                    return;
                }
                List<PersonInfo> lsData = new List<PersonInfo>();
                // Each row keeps only its first three columns, trimmed, with 0 as the first
                // constructor argument.
                foreach (DataRow row in dataTable.Rows)
                {
                    //去掉首位的空格
                    lsData.Add(new PersonInfo(0, row[0].ToString().Trim(),row[1].ToString().Trim(),row[2].ToString().Trim())) ;
                }
                //去掉空记录,在大数据的时候可能生成空行
                lsData.RemoveAll(delegate(PersonInfo info)
                {
                    // Rows whose PersonNo trims to empty are discarded before saving.
                    return info.PersonNo.Equals(string.Empty);
                });

                // AddNew returns an empty string on success; any other text is shown to the user.
                string result = new Persons().AddNew(lsData);
                if (result != string.Empty)
                {
                    MessageBox.Show(result);
                }
            }
            catch (Exception ex)
            {
                // Any exception during reading, validation or saving is reported here and not
                // rethrown.
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// 读取文本文件内容，可以是CSV格式文件，使用csvReader
        /// </summary>
        /// <param name="fileName"></param>
        public static List<PersonInfo> ReadPersonFromText(string fileName)
        {
            List<PersonInfo> lsPerson = new List<PersonInfo>();

            // Encoding.Default is the system's ANSI code page, so the file is decoded with that
            // code page.
            StreamReader reader = new StreamReader(fileName, Encoding.Default);

            string line = null;

            string[] row;

            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();//防止出现空格
                if (line != string.Empty)
                {
                    row = line.Split(',');
                    // The field count picks the constructor: "A01" uses the single-argument form,
                    // "A01,Tom" the two-value form, and "A01,Tom,Sales,x" uses only the first
                    // three fields.
                    if (row.Length == 1)
                    {
                        lsPerson.Add(new PersonInfo(line));
                    }
                    else if (row.Length == 2)
                    {
                        lsPerson.Add(new PersonInfo(0, row[0].Trim(),row[1].Trim())) ;
                    }
                    else
                    {
                        lsPerson.Add(new PersonInfo(0, row[0].Trim(), row[1].Trim(),row[2].Trim()));
                    }
                }
            }
            reader.Close();
            reader.Dispose();

            //验证数据是否合法。
            TextAlignPro t=new TextAlignPro();
            // If the first entry's PersonNo looks like a column header, it is dropped so the title
            // line is not imported as a person.
            if (lsPerson.Count >0 && t.IsColumnHeader(lsPerson[0].PersonNo))
            {
                lsPerson.RemoveAt(0);
            }
            return lsPerson;
        }


    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    /// <summary>
    /// Takes the pictures in the photo folder into the list: a picture's file name without its
    /// extension is the person's number; that person gets the picture as photo, or is added
    /// with it when the number is not in the list yet.
    /// </summary>
    public partial class frmPersonPhoto : Form
    {
        private List<string> files = new List<string>();

        public frmPersonPhoto()
        {
            InitializeComponent();
        }

        private void frmPersonPhoto_Load(object sender, EventArgs e)
        {
            try
            {
                Directory.CreateDirectory(PathPro.PhotoPath);
                this.txtPath.Text = PathPro.PhotoPath;
                foreach (string file in Directory.GetFiles(PathPro.PhotoPath))
                {
                    if (ImagePro.IsImageFormat(file))
                    {
                        this.files.Add(file);
                    }
                }
                this.lblInfo.Text = string.Format("照片文件夹中有 {0} 张照片。", this.files.Count);
                this.btnImport.Enabled = this.files.Count > 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            List<PersonInfo> persons = new List<PersonInfo>();
            foreach (string file in this.files)
            {
                persons.Add(new PersonInfo(Path.GetFileNameWithoutExtension(file), Path.GetFileName(file), true));
            }
            string result = new Persons().AddNewModifyPhoto(persons);
            if (result == string.Empty)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(result);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

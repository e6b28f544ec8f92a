/*
 * Shows a help window whose picture is loaded from "appupdate.xml" in the application's startup
 * folder, and displays that folder in a read-only box. Loading happens in the Load handler, so
 * InitializeComponent must already have created txtPath and picHelp. The shortcut and open-path
 * buttons hand off to LuckyShortcut and PathPro, and Escape or the close button closes the form.
 */
using LuckyDraw.Bll;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw
{
    public partial class frmHelpCopyApp : Form
    {
        // Methods
        public frmHelpCopyApp()
        {
            PrepareForm(this);
            this.InitializeComponent();
        }
        private void frmHelpCopyApp_Load(object sender, EventArgs e)
        {
            // The path is written to txtPath first and then read back to build the file name, so
            // the folder shown and the file loaded always match.
            this.txtPath.Text = Application.StartupPath;
            try
            {
                // Application.StartupPath has no trailing separator, so Path.Combine inserts one to
                // name the file inside the folder.
                string fileName = System.IO.Path.Combine(this.txtPath.Text, "appupdate.xml");
                if (System.IO.File.Exists(fileName))
                {
                    // Image.FromFile throws if the file exists but is not an image GDI+ can read;
                    // the catch below shows and logs that error instead of letting Load fail.
                    this.picHelp.BackgroundImage = Image.FromFile(fileName);
                }
                else
                {
                    MessageBox.Show("missingUpdateFile.xml");
                }
            }
            catch (Exception exception1)
            {
                MessageBox.Show(exception1.Message);
                LogFile.WriteLog(exception1);
            }
        }
        private void frmHelpCopyApp_KeyUp(object sender, KeyEventArgs e)
        {
            // This fires even when a child control has focus, because InitializeComponent sets
            // KeyPreview to true.
            if ((e.KeyCode == Keys.Escape))
            {
                this.Close();
            }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnCreateShortcut_Click(object sender, EventArgs e)
        {
            LuckyShortcut.CreateShortcut();
        }
        private void btnOpenPath_Click(object sender, EventArgs e)
        {
            PathPro.OpenAppPath();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.btnClose = new System.Windows.Forms.Button();
            this.picHelp = new System.Windows.Forms.PictureBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblTip = new System.Windows.Forms.Label();
            this.panelTop = new System.Windows.Forms.Panel();
            this.btnOpenPath = new System.Windows.Forms.Button();
            this.btnCreateShortcut = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)this.picHelp).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Location = new System.Drawing.Point(238, 6);
            this.btnClose.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls14");
            this.btnClose.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls13");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // picHelp
            // 
            this.picHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picHelp.Location = new System.Drawing.Point(0, 30);
            this.picHelp.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.EditValue1");
            this.picHelp.Size = new System.Drawing.Size(0x248, 0x229);
            this.picHelp.TabIndex = 2;
            this.picHelp.TabStop = false;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 0x247);
            this.panelBottom.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls2");
            this.panelBottom.Size = new System.Drawing.Size(0x248, 0x20);
            this.panelBottom.TabIndex = 3;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font(LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls1"), 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0x86);
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(3, 9);
            this.lblTip.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls10");
            this.lblTip.Size = new System.Drawing.Size(421, 12);
            this.lblTip.TabIndex = 4;
            this.lblTip.Text = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls9");
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblTip);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls11");
            this.panelTop.Size = new System.Drawing.Size(0x248, 30);
            this.panelTop.TabIndex = 5;
            // 
            // btnOpenPath
            // 
            this.btnOpenPath.Location = new System.Drawing.Point(26, 65);
            this.btnOpenPath.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls3");
            this.btnOpenPath.Size = new System.Drawing.Size(0x84, 0x17);
            this.btnOpenPath.TabIndex = 6;
            this.btnOpenPath.Text = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls4");
            this.btnOpenPath.UseVisualStyleBackColor = true;
            this.btnOpenPath.Click += new System.EventHandler(this.btnOpenPath_Click);
            // 
            // btnCreateShortcut
            // 
            this.btnCreateShortcut.Location = new System.Drawing.Point(0x1a, 0x21d);
            this.btnCreateShortcut.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls5");
            this.btnCreateShortcut.Size = new System.Drawing.Size(0x84, 0x17);
            this.btnCreateShortcut.TabIndex = 6;
            this.btnCreateShortcut.Text = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls7");
            this.btnCreateShortcut.UseVisualStyleBackColor = true;
            this.btnCreateShortcut.Click += new System.EventHandler(this.btnCreateShortcut_Click);
            // 
            // txtPath
            // 
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPath.Location = new System.Drawing.Point(0xa4, 70);
            this.txtPath.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Controls6");
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(0x198, 14);
            this.txtPath.TabIndex = 8;
            // 
            // frmHelpCopyApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(0x248, 0x267);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.btnCreateShortcut);
            this.Controls.Add(this.btnOpenPath);
            this.Controls.Add(this.picHelp);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.panelBottom);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Name");
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = LuckyDraw.Properties.Resources.ResourceManager.GetString("$this.Text");
            this.Load += new System.EventHandler(this.frmHelpCopyApp_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmHelpCopyApp_KeyUp);
            ((System.ComponentModel.ISupportInitialize)this.picHelp).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        // Fields
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox picHelp;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Button btnOpenPath;
        private System.Windows.Forms.Button btnCreateShortcut;
        private System.Windows.Forms.TextBox txtPath;
    }
}

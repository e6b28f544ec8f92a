/*
 * Shows a help dialog with a red text strip above a picture read from a file under the
 * application's startup folder, and a close button below. On load, it resizes the window to fit
 * the picture and centres it on the caller's rectangle; failures are shown and logged, not thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
	public class frmHelpPicture : Form
	{
		/// <summary>
		/// Centred on startPosition (the caller's bounds), with the title as caption and the
		/// text above the picture.
		/// </summary>
		public frmHelpPicture(Rectangle startPosition, string title, string text)
		{
			this.startPosition = startPosition;
			InitializeComponent();
			Text = title;
			this.helpTextLabel.Text = text;
		}

		private void frmHelpPicture_Load(object sender, EventArgs e)
		{
			try
			{
				string path = PathPro.AppStartupPath + this.helpPicture;
				if (File.Exists(path))
				{
					using (Image image = Image.FromFile(path))
					{
						// Adds both panel heights and the border size (Height minus
						// ClientSize.Height) to the image height, so the picture keeps its own
						// size between the two strips.
						Height = image.Height + this.helpOKPanel2.Height + this.helpOKPanel.Height + (Height - ClientSize.Height);
						Width = image.Width + (Width - ClientSize.Width);
						// Loads a second copy because the using block disposes the first.
						this.pictureBoxBackground.BackgroundImage = Image.FromFile(path);
						Point location = startPosition.Location;
						// For example, with a caller 800 wide and a form 600 wide, the form shifts
						// 100 to the right.
						location.Offset(new Point((startPosition.Width - Width) / 2, (startPosition.Height - Height) / 2));
						Location = location;
					}
				}
				else
				{
					MessageBox.Show("The help picture was not found.");
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				LogFile.WriteLog(ex);
			}
		}

		/// <summary>
		/// KeyPreview is set, so Escape closes the form whichever control has focus.
		/// </summary>
		private void frmIphoneHelp_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            pictureBoxBackground = new PictureBox();
            helpOKPanel = new Panel();
            helpTextLine = new Label();
            helpTextLabel = new Label();
            helpOKPanel2 = new Panel();
            btnClose = new Button();
            ((ISupportInitialize)pictureBoxBackground).BeginInit();
            helpOKPanel.SuspendLayout();
            helpOKPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // pictureBoxBackground
            // 
            pictureBoxBackground.BackgroundImageLayout = ImageLayout.Stretch;
            pictureBoxBackground.Dock = DockStyle.Fill;
            pictureBoxBackground.Location = new Point(0, 36);
            pictureBoxBackground.Name = "pictureBoxBackground";
            pictureBoxBackground.Size = new Size(531, 320);
            pictureBoxBackground.TabIndex = 6;
            pictureBoxBackground.TabStop = false;
            // 
            // helpOKPanel
            // 
            helpOKPanel.Controls.Add(helpTextLine);
            helpOKPanel.Controls.Add(helpTextLabel);
            helpOKPanel.Dock = DockStyle.Top;
            helpOKPanel.Location = new Point(0, 0);
            helpOKPanel.Name = "helpOKPanel";
            helpOKPanel.Size = new Size(531, 36);
            helpOKPanel.TabIndex = 8;
            // 
            // helpTextLine
            // 
            helpTextLine.BackColor = SystemColors.ScrollBar;
            helpTextLine.Dock = DockStyle.Bottom;
            helpTextLine.Location = new Point(0, 34);
            helpTextLine.Name = "helpTextLine";
            helpTextLine.Size = new Size(531, 2);
            helpTextLine.TabIndex = 5;
            helpTextLine.Text = "";
            // 
            // helpTextLabel
            // 
            helpTextLabel.Dock = DockStyle.Fill;
            helpTextLabel.Font = new Font(StringsCn.UI_仿宋, 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte) (134)));
            helpTextLabel.ForeColor = Color.Red;
            helpTextLabel.Location = new Point(0, 0);
            helpTextLabel.Name = "helpTextLabel";
            helpTextLabel.Size = new Size(531, 36);
            helpTextLabel.TabIndex = 4;
            helpTextLabel.Text = "Help";
            helpTextLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // helpOKPanel2
            // 
            helpOKPanel2.Controls.Add(btnClose);
            helpOKPanel2.Dock = DockStyle.Bottom;
            helpOKPanel2.Location = new Point(0, 356);
            helpOKPanel2.Name = "helpOKPanel2";
            helpOKPanel2.Size = new Size(531, 32);
            helpOKPanel2.TabIndex = 7;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom;
            btnClose.Location = new Point(211, 6);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 1;
            btnClose.Text = StringsCn.UI_Close;
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // frmHelpPicture
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(531, 388);
            Controls.Add(pictureBoxBackground);
            Controls.Add(helpOKPanel);
            Controls.Add(helpOKPanel2);
            KeyPreview = true;
            Name = "frmHelpPicture";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Help";
            Load += new EventHandler(frmHelpPicture_Load);
            KeyUp += new KeyEventHandler(frmIphoneHelp_KeyUp);
            ((ISupportInitialize)pictureBoxBackground).EndInit();
            helpOKPanel.ResumeLayout(false);
            helpOKPanel2.ResumeLayout(false);
            ResumeLayout(false);
		}

		private Rectangle startPosition;

		private string helpPicture;

		private IContainer components;

		private PictureBox pictureBoxBackground;

		private Panel helpOKPanel;

		private Label helpTextLabel;

		private Panel helpOKPanel2;

		private Button btnClose;

		private Label helpTextLine;
	}
}

/*
 * Handles the main form's window behaviour: switching to full screen, resetting button settings,
 * resizing from a toolbar, redrawing the background and border, and saving the screen layout on
 * close. Size-toolbar handlers are attached by InitSizeToolbar only in windowed mode and detached
 * by ReleaseSizeToolbarEvents. Background changes always end with jumpPanel.InitGraphics, so the
 * drawing panel is rebuilt against the new image. The start form's buttons are toggled only while
 * its single instance exists.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    public partial class frmMain : Form
    {
        private void OnFullScreenClick(object sender, EventArgs e)
        {
            // The current bounds, size, location and minimized flag are saved before
            // MaxToFullScreen changes them, so the windowed layout is captured first.
            this.ctrlsLayout.SaveScreenResolution(Screen.FromControl(this).Bounds, this.Size, this.Location, this.WindowState == FormWindowState.Minimized, false);
            this.ctrlsLayout.MaxToFullScreen(this);
            // Pending window messages are processed so the full-screen size is in effect before
            // OnConfigsChanged rebuilds from the configs.
            Application.DoEvents();
            this.OnConfigsChanged(null, null);
        }

        private void OnResetButtonsClick(object sender, EventArgs e)
        {
            // Asks for confirmation because restoring may lose earlier settings such as button
            // order; the default button is No.
            if (MessageBox.Show(this, "重置按钮状态可能会丢失您先前的设置（如按钮排序等）。\r\n继续重置按钮状态吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.mainConfigs.Restore();
                this.OnConfigsChanged(null, null);
            }
        }

        private void InitSizeToolbar()
        {
            this.toolStripTextBox1.Text = this.Width.ToString();
            this.toolStripTextBox2.Text = this.Height.ToString();
            // The width and height boxes, drag button, labels and separators are shown only when
            // the config is not full screen.
            bool windowed = !MainConfigs.Config.FullScreen;
            this.toolStripTextBox1.Visible = windowed;
            this.toolStripTextBox2.Visible = windowed;
            this.toolStripButton4.Visible = windowed;
            this.toolStripLabel1.Visible = windowed;
            this.toolStripLabel2.Visible = windowed;
            this.separator8.Visible = windowed;
            this.separator9.Visible = windowed;
            // Each windowed call adds another subscription, so handlers would run twice if this
            // were called again without ReleaseSizeToolbarEvents in between.
            if (windowed)
            {
                this.toolStripButton4.MouseDown += new MouseEventHandler(this.OnDragButtonMouseDown);
                this.toolStripTextBox1.KeyPress += new KeyPressEventHandler(this.OnSizeTextBoxKeyPress);
                this.toolStripTextBox1.Leave += new EventHandler(this.OnSizeTextBoxLeave);
                this.toolStripTextBox2.KeyPress += new KeyPressEventHandler(this.OnSizeTextBoxKeyPress);
                this.toolStripTextBox2.Leave += new EventHandler(this.OnSizeTextBoxLeave);
            }
        }

        private void ReleaseSizeToolbarEvents()
        {
            // Removing a handler that was never attached does nothing in C#, so this is harmless
            // after a full-screen init.
            this.toolStripButton4.MouseDown -= new MouseEventHandler(this.OnDragButtonMouseDown);
            this.toolStripTextBox1.KeyPress -= new KeyPressEventHandler(this.OnSizeTextBoxKeyPress);
            this.toolStripTextBox1.Leave -= new EventHandler(this.OnSizeTextBoxLeave);
            this.toolStripTextBox2.KeyPress -= new KeyPressEventHandler(this.OnSizeTextBoxKeyPress);
            this.toolStripTextBox2.Leave -= new EventHandler(this.OnSizeTextBoxLeave);
        }

        private void OnSizeTextBoxLeave(object sender, EventArgs e)
        {
            ToolStripTextBox box = (ToolStripTextBox) sender;
            string message = null;
            // Blank text gets a prompt to enter a number; otherwise the value must lie between the
            // form's minimum size and 9999. With MinimumSize.Width 800, typing 500 shows the range
            // 800 - 9999 and leaves the width unchanged.
            if (box.Text.Trim().Length > 0)
            {
                // The box is identified by name, so any box other than toolStripTextBox1 is
                // treated as the height box.
                if (box.Name.Equals(this.toolStripTextBox1.Name))
                {
                    int width = int.Parse(box.Text.Trim());
                    if ((width < this.MinimumSize.Width) || (width > 9999))
                    {
                        message = string.Format("可用值的范围是：{0} - {1}。", this.MinimumSize.Width, 9999);
                    }
                    else
                    {
                        this.Width = width;
                    }
                }
                else
                {
                    int height = int.Parse(box.Text.Trim());
                    if ((height < this.MinimumSize.Height) || (height > 9999))
                    {
                        message = string.Format("可用值的范围是：{0} - {1}。", this.MinimumSize.Height, 9999);
                    }
                    else
                    {
                        this.Height = height;
                    }
                }
            }
            else
            {
                message = "请输入数值。";
            }
            if (message != null)
            {
                MessageBox.Show(message, "提提示");
                // Focus goes back to the box so the user corrects the value before moving on.
                box.Focus();
            }
        }

        private void OnSizeTextBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter applies the value at once by running the leave logic with null event args.
            if (e.KeyChar == '\r')
            {
                this.OnSizeTextBoxLeave(sender, null);
            }
            byte[] bytes = Encoding.Default.GetBytes(e.KeyChar.ToString());
            // Blocks any key that is not a digit or that encodes to two bytes in Encoding.Default.
            // Enter is also blocked here after it has been applied.
            if (!char.IsDigit(e.KeyChar) || (bytes.Length == 2))
            {
                e.Handled = true;
            }
            // Backspace (character 8) is let through again so typed digits can be deleted.
            if (e.KeyChar == 8)
            {
                e.Handled = false;
            }
        }

        private void OnDragButtonMouseDown(object sender, MouseEventArgs e)
        {
            // Mouse capture is released before the message is sent to the form's own handle.
            ReleaseCapture();
            SendMessage(base.Handle, 0x112, 0xf012, 0);
        }

        private void OnFormSizeChanged(object sender, EventArgs e)
        {
            // Runs on every resize so the background is rescaled to the new width and height.
            this.ChangeDrawingBgImage();
        }

        public void ChangeDrawingBgImage(string virBgFileName)
        {
            // Loads the image from the given file name instead of the configured one, without
            // scaling it to the form.
            this.BackgroundImage = ImagePro.FromImage(virBgFileName);
            this.jumpPanel.InitGraphics();
        }

        public void ChangeDrawingBgImage()
        {
            Image image = MainConfigs.Config.GetDrawingBgImage();
            // Scales the configured image into a rectangle the size of the whole form, using the
            // configured layout.
            this.BackgroundImage = ImagePro.PicZoom(image, new Rectangle(0, 0, this.Width, this.Height), MainConfigs.Config.DrawingBgLayout);
            this.jumpPanel.InitGraphics();
        }

        private void OnFormPaint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Gray);
            // Width and height are reduced by 1 because DrawRectangle covers one extra pixel. With
            // a client width of 800, the right edge lands on column 799, inside the client area.
            e.Graphics.DrawRectangle(pen, 0, 0, this.ClientSize.Width - 1, this.ClientSize.Height - 1);
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            this.jumpPanel.FillBgColorToDrawImg(false);
            // Same save as for full screen, but the final argument is true here.
            this.ctrlsLayout.SaveScreenResolution(Screen.FromControl(this).Bounds, this.Size, this.Location, this.WindowState == FormWindowState.Minimized, true);
        }

        private void OnInitDataClick(object sender, EventArgs e)
        {
            string message = "您确定要初始化数据吗？";
            // The extra line warning that old data cannot be recovered is added only when data
            // exists.
            if (!IsDataEmpty())
            {
                message = message + "\r\n初始化数据后原有数据将不可恢复。";
            }
            if (MessageBox.Show(this, message, "继续吗？", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                this.InitializeData();
            }
        }

        private void OnDrawingAreaChanged(object sender, EventArgs e)
        {
            this.jumpPanel.InitGraphics();
        }

        private void OnShowStartForm(object sender, EventArgs e)
        {
            // The start form is touched only if its instance exists, so neither handler creates
            // one.
            if (frmStart.InstanceIsNotNull)
            {
                frmStart.GetInstance().SetButtonActiveState(true);
            }
        }

        private void OnDeactivateStartButtons(object sender, EventArgs e)
        {
            if (frmStart.InstanceIsNotNull)
            {
                frmStart.GetInstance().SetButtonActiveState(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

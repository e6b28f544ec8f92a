using System;
using System.Drawing;
using System.Windows.Forms;

namespace LuckyDraw
{
    partial class frmWinnerPlayer
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem mnuClose;
        private Timer timer1;
        private ToolStripMenuItem mnuSetting;
        private ToolStripMenuItem mnuPrevPrize;
        private ToolStripMenuItem mnuNextPrize;
        private ToolStripMenuItem mnuAutoPlay;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (timer1 != null)
                {
                    timer1.Dispose();
                }
                if (graphicsContext != null)
                {
                    graphicsContext.Dispose();
                }
                if (bufferedGraphics != null)
                {
                    bufferedGraphics.Dispose();
                }
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            contextMenuStrip1 = new ContextMenuStrip(components);
            mnuAutoPlay = new ToolStripMenuItem();
            mnuPrevPrize = new ToolStripMenuItem();
            mnuNextPrize = new ToolStripMenuItem();
            mnuSetting = new ToolStripMenuItem();
            mnuClose = new ToolStripMenuItem();
            timer1 = new Timer(components);
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { mnuAutoPlay, mnuPrevPrize, mnuNextPrize, mnuSetting, mnuClose });
            contextMenuStrip1.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(9234);
            contextMenuStrip1.Size = new Size(184, 136);
            contextMenuStrip1.Opened += new EventHandler(contextMenuStrip1_Opened);
            contextMenuStrip1.Closed += new ToolStripDropDownClosedEventHandler(contextMenuStrip1_Closed);
            // 
            // mnuAutoPlay
            // 
            mnuAutoPlay.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38506);
            mnuAutoPlay.Size = new Size(183, 22);
            mnuAutoPlay.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38532);
            mnuAutoPlay.Click += new EventHandler(menuItem_Click);
            // 
            // mnuPrevPrize
            // 
            mnuPrevPrize.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38450);
            mnuPrevPrize.Size = new Size(183, 22);
            mnuPrevPrize.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38556);
            mnuPrevPrize.Click += new EventHandler(menuItem_Click);
            // 
            // mnuNextPrize
            // 
            mnuNextPrize.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38478);
            mnuNextPrize.Size = new Size(183, 22);
            mnuNextPrize.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38578);
            mnuNextPrize.Click += new EventHandler(menuItem_Click);
            // 
            // mnuSetting
            // 
            mnuSetting.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38434);
            mnuSetting.Size = new Size(183, 22);
            mnuSetting.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38600);
            mnuSetting.Click += new EventHandler(menuItem_Click);
            // 
            // mnuClose
            // 
            mnuClose.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(23016);
            mnuClose.Size = new Size(183, 22);
            mnuClose.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38624);
            mnuClose.Click += new EventHandler(menuItem_Click);
            // 
            // timer1
            // 
            timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // frmWinnerPlayer
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(700, 500);
            ContextMenuStrip = contextMenuStrip1;
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Location = new Point(800, 0);
            MinimumSize = new Size(300, 200);
            Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38654);
            ShowIcon = false;
            Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(38688);
            TransparencyKey = Color.Transparent;
            Load += new EventHandler(frmWinnerPlayer_Load);
            SizeChanged += new EventHandler(frmWinnerPlayer_SizeChanged);
            MouseEnter += new EventHandler(frmWinnerPlayer_MouseEnter);
            MouseLeave += new EventHandler(frmWinnerPlayer_MouseLeave);
            KeyUp += new KeyEventHandler(frmWinnerPlayer_KeyUp);
            FormClosing += new FormClosingEventHandler(frmWinnerPlayer_FormClosing);
            LocationChanged += new EventHandler(frmWinnerPlayer_LocationChanged);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

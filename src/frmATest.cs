/*
 * Builds a test form with two equally sized buttons at the same height, the right one also showing
 * an image from the project resources. Dispose releases the component container before the base
 * form.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace LuckyDraw
{
    public class frmATest : Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Button btnA;
        private Button btnANew;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run when no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnANew = new System.Windows.Forms.Button();
            this.btnA = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnA
            // 
            this.btnA.Name = "btnA";
            this.btnA.Text = "btnA";
            this.btnA.Location = new System.Drawing.Point(83, 75);
            this.btnA.Size = new System.Drawing.Size(75, 23);
            this.btnA.TabIndex = 0;
            this.btnA.UseVisualStyleBackColor = true;
            // 
            // btnANew
            // 
            this.btnANew.Name = "btnANew";
            this.btnANew.Text = "btnA";
            this.btnANew.Location = new System.Drawing.Point(299, 75);
            this.btnANew.Image = LuckyDraw.Properties.Resources.add;
            this.btnANew.Size = new System.Drawing.Size(75, 23);
            this.btnANew.TabIndex = 0;
            this.btnANew.UseVisualStyleBackColor = true;

            // 
            // frmATest
            //
            this.Text = "frmATest";
            this.Name = "frmATest";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(593, 212);

            this.Controls.Add(this.btnANew);
            this.Controls.Add(this.btnA);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

namespace LuckyDraw
{
    partial class frmPrizeModifySet
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPerGroupWinCount;
        private System.Windows.Forms.NumericUpDown numPerGroupWinCount;
        private System.Windows.Forms.Label lblPerGroupWinCountWay;
        private System.Windows.Forms.RadioButton rdoDistribute;
        private System.Windows.Forms.RadioButton rdoRandom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPerGroupWinCount = new System.Windows.Forms.Label();
            this.numPerGroupWinCount = new System.Windows.Forms.NumericUpDown();
            this.lblPerGroupWinCountWay = new System.Windows.Forms.Label();
            this.rdoDistribute = new System.Windows.Forms.RadioButton();
            this.rdoRandom = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numPerGroupWinCount)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPerGroupWinCount
            // 
            this.lblPerGroupWinCount.AutoSize = true;
            this.lblPerGroupWinCount.Location = new System.Drawing.Point(30, 27);
            this.lblPerGroupWinCount.Name = "lblPerGroupWinCount";
            this.lblPerGroupWinCount.Size = new System.Drawing.Size(77, 12);
            this.lblPerGroupWinCount.TabIndex = 0;
            this.lblPerGroupWinCount.Text = "每组中奖数：";
            // 
            // numPerGroupWinCount
            // 
            this.numPerGroupWinCount.Location = new System.Drawing.Point(113, 23);
            this.numPerGroupWinCount.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.numPerGroupWinCount.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numPerGroupWinCount.Name = "numPerGroupWinCount";
            this.numPerGroupWinCount.Size = new System.Drawing.Size(70, 21);
            this.numPerGroupWinCount.TabIndex = 0;
            // 
            // lblPerGroupWinCountWay
            // 
            this.lblPerGroupWinCountWay.AutoSize = true;
            this.lblPerGroupWinCountWay.Location = new System.Drawing.Point(30, 62);
            this.lblPerGroupWinCountWay.Name = "lblPerGroupWinCountWay";
            this.lblPerGroupWinCountWay.Size = new System.Drawing.Size(65, 12);
            this.lblPerGroupWinCountWay.TabIndex = 0;
            this.lblPerGroupWinCountWay.Text = "分配方式：";
            // 
            // rdoDistribute
            // 
            this.rdoDistribute.AutoSize = true;
            this.rdoDistribute.Checked = true;
            this.rdoDistribute.Location = new System.Drawing.Point(113, 60);
            this.rdoDistribute.Name = "rdoDistribute";
            this.rdoDistribute.Size = new System.Drawing.Size(71, 16);
            this.rdoDistribute.TabIndex = 1;
            this.rdoDistribute.TabStop = true;
            this.rdoDistribute.Text = "平均分配";
            this.rdoDistribute.UseVisualStyleBackColor = true;
            // 
            // rdoRandom
            // 
            this.rdoRandom.AutoSize = true;
            this.rdoRandom.Location = new System.Drawing.Point(190, 60);
            this.rdoRandom.Name = "rdoRandom";
            this.rdoRandom.Size = new System.Drawing.Size(71, 16);
            this.rdoRandom.TabIndex = 2;
            this.rdoRandom.Text = "随机分配";
            this.rdoRandom.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(70, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 26);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 26);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmPrizeModifySet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 145);
            this.Controls.Add(this.lblPerGroupWinCount);
            this.Controls.Add(this.numPerGroupWinCount);
            this.Controls.Add(this.lblPerGroupWinCountWay);
            this.Controls.Add(this.rdoDistribute);
            this.Controls.Add(this.rdoRandom);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrizeModifySet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "每组中奖数设置";
            this.Load += new System.EventHandler(this.frmPrizeModifySet_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numPerGroupWinCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

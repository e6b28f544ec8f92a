namespace LuckyDraw
{
    partial class frmFontSize
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.numMinFontSize = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.numMaxFontSize = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numMinFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFontSize)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "最小字号：";
            // 
            // numMinFontSize
            // 
            this.numMinFontSize.DecimalPlaces = 1;
            this.numMinFontSize.Location = new System.Drawing.Point(100, 18);
            this.numMinFontSize.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numMinFontSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMinFontSize.Name = "numMinFontSize";
            this.numMinFontSize.Size = new System.Drawing.Size(100, 21);
            this.numMinFontSize.TabIndex = 0;
            this.numMinFontSize.Value = new decimal(new int[] { 9, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "最大字号：";
            // 
            // numMaxFontSize
            // 
            this.numMaxFontSize.DecimalPlaces = 1;
            this.numMaxFontSize.Location = new System.Drawing.Point(100, 50);
            this.numMaxFontSize.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numMaxFontSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numMaxFontSize.Name = "numMaxFontSize";
            this.numMaxFontSize.Size = new System.Drawing.Size(100, 21);
            this.numMaxFontSize.TabIndex = 1;
            this.numMaxFontSize.Value = new decimal(new int[] { 72, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(44, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(125, 90);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmFontSize
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 131);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numMaxFontSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numMinFontSize);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFontSize";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "字号";
            ((System.ComponentModel.ISupportInitialize)(this.numMinFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxFontSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numMinFontSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown numMaxFontSize;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

/*
 * A dialog that generates a numbered range of person records and inserts them into the SQLite
 * database one segment at a time on a BackgroundWorker. The start button checks the range, splits
 * it into segments and runs the worker on the first one. Each completion starts the next segment
 * until the list ends or a stop is flagged. The shared index current drives that chain: -2 asks it
 * to stop, and -1 means it has finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using LuckyDraw.Bll;

namespace LuckyDraw
{
    public class frmPersonBuidNumber : Form
    {
        private SQLiteTransaction tran;
        private frmPerson parent;
        /// <summary>
        /// Set per run: duplicate checks only happen when the table already held people.
        /// </summary>
        private bool checkExist;
        private int beiginNum;
        private bool isChanged;
        /// <summary>
        /// Zero-padding width. It stays 0, so no padding is applied, unless the checkbox was
        /// checked on start.
        /// </summary>
        private int len;
        /// <summary>
        /// Index of the running segment. The completion handler adds one, so -2 becomes -1 and ends
        /// the chain.
        /// </summary>
        private int current;
        private List<SegmentInfo> segments;
        private IContainer components;
        private Button btnCancel;
        private Button btnStart;
        private CheckBox chkIsCustomNumber;
        private TextBox txtFormat;
        private TextBox txtPreStr;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private NumericUpDown nudMaxValue;
        private NumericUpDown nudMinValue;
        private ProgressBar progressBar;
        private BackgroundWorker bgWorker;
        private Label lblInfo;
        private Label label5;

        public frmPersonBuidNumber(frmPerson parent)
        {
            this.parent = parent;
            this.InitializeComponent();
            // Progress is reported for every hundredth number.
            this.beiginNum = 100;
        }

        /// <summary>
        /// True once any segment has been started, so the caller knows records may have been
        /// written.
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return this.isChanged;
            }
        }

        /// <summary>
        /// The progress bar's range is set to the number range itself, because the worker reports
        /// raw numbers as progress. With the checkbox checked, a maximum of 900 gives a padding
        /// width of 3.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            if (this.nudMinValue.Value > this.nudMaxValue.Value)
            {
                MessageBox.Show(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14700));
                return;
            }
            this.btnStart.Enabled = false;
            this.progressBar.Minimum = int.Parse(this.nudMinValue.Value.ToString());
            this.progressBar.Maximum = int.Parse(this.nudMaxValue.Value.ToString());
            if (this.chkIsCustomNumber.Checked)
            {
                this.len = this.nudMaxValue.Value.ToString().Length;
            }
            Persons persons = new Persons();
            this.checkExist = (persons.GetPersonTotal() > 0);
            Segment segment = new Segment();
            // Segment.Divide receives 5000 as its size argument. Each segment becomes one worker
            // run and one transaction.
            this.segments = segment.Divide(this.progressBar.Minimum, this.progressBar.Maximum, 5000);
            if (this.segments.Count > 0)
            {
                this.isChanged = true;
                this.current = 0;
                this.bgWorker.RunWorkerAsync(this.segments[0]);
            }
        }

        /// <summary>
        /// Runs on the worker thread for a single segment. It builds every number first, checks for
        /// duplicates, then inserts all of them through one reused command and parameter inside one
        /// transaction.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            SegmentInfo segmentInfo = (SegmentInfo)e.Argument;
            string numberFormat = this.txtPreStr.Text.Trim() + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14730) + this.txtFormat.Text.Trim();
            Persons persons = new Persons();
            try
            {
                List<PersonInfo> list = new List<PersonInfo>();
                if (this.len == 0)
                {
                    for (int i = segmentInfo.BeginNum; i <= segmentInfo.EndNum; i++)
                    {
                        list.Add(new PersonInfo(string.Format(numberFormat, i.ToString())));
                    }
                }
                else
                {
                    for (int i = segmentInfo.BeginNum; i <= segmentInfo.EndNum; i++)
                    {
                        // With a width of 3, the number 7 becomes "007" before it is passed as the
                        // only format argument.
                        list.Add(new PersonInfo(string.Format(numberFormat, i.ToString().PadLeft(this.len, '0'))));
                    }
                }
                if (this.checkExist && persons.IsExist(list))
                {
                    // This ends the whole run: the completion handler turns -2 into -1 and
                    // finishes instead of starting the next segment.
                    this.current = -2;
                    MessageBox.Show(persons.errorInfo);
                    return;
                }
                SQLiteConnection connection = new SQLiteConnection(DB.ConnectionString);
                try
                {
                    SQLiteCommand sQLiteCommand = new SQLiteCommand(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14740), connection);
                    SQLiteParameter parameter = new SQLiteParameter(jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14836), DbType.String);
                    sQLiteCommand.Parameters.Add(parameter);
                    connection.Open();
                    this.tran = connection.BeginTransaction();
                    sQLiteCommand.Transaction = this.tran;
                    int personNumber = segmentInfo.BeginNum;
                    foreach (PersonInfo personInfo in list)
                    {
                        parameter.Value = personInfo.PersonNo;
                        sQLiteCommand.ExecuteNonQuery();
                        // Reports the person number itself, not a percentage. ProgressChanged
                        // writes it straight into a bar whose range is min..max.
                        if (personNumber % this.beiginNum == 0)
                        {
                            ((BackgroundWorker)sender).ReportProgress(personNumber);
                        }
                        personNumber++;
                    }
                    this.tran.Commit();
                }
                finally
                {
                    if (connection != null)
                    {
                        // If Commit was not reached, disposing the connection leaves the segment's
                        // inserts uncommitted.
                        connection.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown, but the completion handler still moves on to the next
                // segment.
                this.tran = null;
                MessageBox.Show(ex.Message);
            }
        }

        private void bgWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Chains the segments. With 3 segments, finishing segment 2 makes current 3, which equals
        /// the count and becomes -1. The cache is then cleared and the dialog closes with OK.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.current++;
            if (this.current.Equals(this.segments.Count))
            {
                this.current = -1;
            }
            if (!this.current.Equals(-1))
            {
                this.bgWorker.RunWorkerAsync(this.segments[this.current]);
                return;
            }
            Gloable.ClearCache(true, true);
            this.btnStart.Enabled = true;
            this.parent.ToolStatusText = string.Empty;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Before any run it just closes. During a run it sets -2 so that no further segment
        /// starts. DoWork never checks for cancellation, so the running segment still completes,
        /// and the dialog returns OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (this.segments == null || this.segments.Count <= 0)
            {
                this.Close();
                return;
            }
            this.bgWorker.CancelAsync();
            this.current = -2;
            Gloable.ClearCache(true, true);
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Shared handler for both number boxes, both text boxes and the checkbox; it previews the
        /// first and last generated numbers. With min 1, max 900 and the checkbox checked, the
        /// start is shown as "001".
        /// </summary>
        private void nudMinValue_ValueChanged(object sender, EventArgs e)
        {
            decimal num = this.nudMinValue.Value;
            string startNo = num.ToString();
            if (this.chkIsCustomNumber.Checked && this.nudMinValue.Value < this.nudMaxValue.Value)
            {
                num = this.nudMaxValue.Value;
                startNo = startNo.PadLeft(num.ToString().Length, '0');
            }
            this.lblInfo.Text = this.txtPreStr.Text.Trim() + startNo + this.txtFormat.Text.Trim() + jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14858) + this.txtPreStr.Text.Trim() + this.nudMaxValue.Value.ToString() + this.txtFormat.Text.Trim();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the range defaults to 1..900 with an upper limit of 1,000,000, and the
        /// worker supports both progress reporting and cancellation.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new Button();
            this.btnStart = new Button();
            this.chkIsCustomNumber = new CheckBox();
            this.txtFormat = new TextBox();
            this.txtPreStr = new TextBox();
            this.label4 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.progressBar = new ProgressBar();
            this.nudMaxValue = new NumericUpDown();
            this.nudMinValue = new NumericUpDown();
            this.lblInfo = new Label();
            this.label5 = new Label();
            this.bgWorker = new BackgroundWorker();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.nudMaxValue).BeginInit();
            ((ISupportInitialize)this.nudMinValue).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(189, 217);
            this.btnCancel.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3518);
            this.btnCancel.Size = new Size(85, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3680);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnStart.Location = new Point(94, 217);
            this.btnStart.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14864);
            this.btnStart.Size = new Size(85, 28);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14882);
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.Btn_Click);
            // 
            // chkIsCustomNumber
            // 
            this.chkIsCustomNumber.AutoSize = true;
            this.chkIsCustomNumber.Checked = true;
            this.chkIsCustomNumber.CheckState = CheckState.Checked;
            this.chkIsCustomNumber.Location = new Point(67, 109);
            this.chkIsCustomNumber.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14890);
            this.chkIsCustomNumber.Size = new Size(114, 16);
            this.chkIsCustomNumber.TabIndex = 4;
            this.chkIsCustomNumber.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14916);
            this.chkIsCustomNumber.UseVisualStyleBackColor = true;
            this.chkIsCustomNumber.CheckedChanged += new EventHandler(this.nudMinValue_ValueChanged);
            // 
            // txtFormat
            // 
            this.txtFormat.Location = new Point(230, 72);
            this.txtFormat.MaxLength = 20;
            this.txtFormat.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14936);
            this.txtFormat.Size = new Size(101, 21);
            this.txtFormat.TabIndex = 3;
            this.txtFormat.TextChanged += new EventHandler(this.nudMinValue_ValueChanged);
            // 
            // txtPreStr
            // 
            this.txtPreStr.Location = new Point(67, 72);
            this.txtPreStr.MaxLength = 20;
            this.txtPreStr.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14958);
            this.txtPreStr.Size = new Size(102, 21);
            this.txtPreStr.TabIndex = 2;
            this.txtPreStr.TextChanged += new EventHandler(this.nudMinValue_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 40);
            this.label4.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(14984);
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15004);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(175, 42);
            this.label3.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3484);
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15016);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(10, 78);
            this.label2.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(2944);
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15028);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(175, 78);
            this.label1.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3834);
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15040);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.progressBar);
            this.groupBox1.Controls.Add(this.nudMaxValue);
            this.groupBox1.Controls.Add(this.nudMinValue);
            this.groupBox1.Controls.Add(this.txtFormat);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chkIsCustomNumber);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblInfo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPreStr);
            this.groupBox1.Location = new Point(26, 23);
            this.groupBox1.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15052);
            this.groupBox1.Size = new Size(366, 184);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15074);
            // 
            // progressBar
            // 
            this.progressBar.Location = new Point(12, 155);
            this.progressBar.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15090);
            this.progressBar.Size = new Size(335, 15);
            this.progressBar.TabIndex = 11;
            // 
            // nudMaxValue
            // 
            this.nudMaxValue.Location = new Point(230, 35);
            this.nudMaxValue.Maximum = new decimal(new int[]
            {
                1000000,
                0,
                0,
                0
            });
            this.nudMaxValue.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15118);
            this.nudMaxValue.Size = new Size(101, 21);
            this.nudMaxValue.TabIndex = 1;
            this.nudMaxValue.Value = new decimal(new int[]
            {
                900,
                0,
                0,
                0
            });
            this.nudMaxValue.ValueChanged += new EventHandler(this.nudMinValue_ValueChanged);
            // 
            // nudMinValue
            // 
            this.nudMinValue.Location = new Point(68, 35);
            this.nudMinValue.Maximum = new decimal(new int[]
            {
                1000000,
                0,
                0,
                0
            });
            this.nudMinValue.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15134);
            this.nudMinValue.Size = new Size(101, 21);
            this.nudMinValue.TabIndex = 0;
            this.nudMinValue.Value = new decimal(new int[]
            {
                1,
                0,
                0,
                0
            });
            this.nudMinValue.ValueChanged += new EventHandler(this.nudMinValue_ValueChanged);
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(77, 138);
            this.lblInfo.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15154);
            this.lblInfo.Size = new Size(71, 12);
            this.lblInfo.TabIndex = 9;
            this.lblInfo.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15178);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(12, 138);
            this.label5.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(3134);
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15204);
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.bgWorker.ProgressChanged += new ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            // 
            // frmPersonBuidNumber
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(421, 255);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15218);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = jAv4ubXurrLVv84n5x.XDBm2lpjMEPf5Ubo2V.nTyeneMQJd(15074);
            this.TopMost = true;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.nudMaxValue).EndInit();
            ((ISupportInitialize)this.nudMinValue).EndInit();
            this.ResumeLayout(false);
        }
    }
}

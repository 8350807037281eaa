namespace pelriVan
{
    partial class frmTaskPrty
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTaskPrty));
            this.label1 = new System.Windows.Forms.Label();
            this.txtTName = new System.Windows.Forms.TextBox();
            this.cmdOK = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.raNormal = new System.Windows.Forms.RadioButton();
            this.raPlan = new System.Windows.Forms.RadioButton();
            this.udInterval = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.raWeekly = new System.Windows.Forms.RadioButton();
            this.raDay = new System.Windows.Forms.RadioButton();
            this.raInterval = new System.Windows.Forms.RadioButton();
            this.comWeekly = new System.Windows.Forms.ComboBox();
            this.WeeklyRunTime = new System.Windows.Forms.DateTimePicker();
            this.DayRunTime = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSavePath = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.udInterval)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Task name:";
            // 
            // txtTName
            // 
            this.txtTName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTName.Location = new System.Drawing.Point(83, 12);
            this.txtTName.Name = "txtTName";
            this.txtTName.Size = new System.Drawing.Size(309, 21);
            this.txtTName.TabIndex = 1;
            // 
            // cmdOK
            // 
            this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOK.Image = ((System.Drawing.Image)(resources.GetObject("cmdOK.Image")));
            this.cmdOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdOK.Location = new System.Drawing.Point(238, 244);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(69, 23);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "OK";
            this.cmdOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
            this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button1.Location = new System.Drawing.Point(322, 244);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(69, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Cancel";
            this.button1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(383, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "Run mode:";
            // 
            // raNormal
            // 
            this.raNormal.AutoSize = true;
            this.raNormal.Checked = true;
            this.raNormal.Location = new System.Drawing.Point(14, 115);
            this.raNormal.Name = "raNormal";
            this.raNormal.Size = new System.Drawing.Size(71, 16);
            this.raNormal.TabIndex = 8;
            this.raNormal.TabStop = true;
            this.raNormal.Text = "Normal";
            this.raNormal.UseVisualStyleBackColor = true;
            this.raNormal.CheckedChanged += new System.EventHandler(this.raNormal_CheckedChanged);
            // 
            // raPlan
            // 
            this.raPlan.AutoSize = true;
            this.raPlan.Location = new System.Drawing.Point(91, 115);
            this.raPlan.Name = "raPlan";
            this.raPlan.Size = new System.Drawing.Size(71, 16);
            this.raPlan.TabIndex = 10;
            this.raPlan.TabStop = true;
            this.raPlan.Text = "Scheduled";
            this.raPlan.UseVisualStyleBackColor = true;
            this.raPlan.CheckedChanged += new System.EventHandler(this.raPlan_CheckedChanged);
            // 
            // udInterval
            // 
            this.udInterval.Location = new System.Drawing.Point(164, 13);
            this.udInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.udInterval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.udInterval.Name = "udInterval";
            this.udInterval.Size = new System.Drawing.Size(83, 21);
            this.udInterval.TabIndex = 12;
            this.udInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(253, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "min";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.raWeekly);
            this.groupBox1.Controls.Add(this.raDay);
            this.groupBox1.Controls.Add(this.raInterval);
            this.groupBox1.Controls.Add(this.comWeekly);
            this.groupBox1.Controls.Add(this.WeeklyRunTime);
            this.groupBox1.Controls.Add(this.DayRunTime);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.udInterval);
            this.groupBox1.Enabled = false;
            this.groupBox1.Location = new System.Drawing.Point(12, 133);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 97);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            // 
            // raWeekly
            // 
            this.raWeekly.AutoSize = true;
            this.raWeekly.Location = new System.Drawing.Point(8, 70);
            this.raWeekly.Name = "raWeekly";
            this.raWeekly.Size = new System.Drawing.Size(107, 16);
            this.raWeekly.TabIndex = 21;
            this.raWeekly.Text = "Run weekly at";
            this.raWeekly.UseVisualStyleBackColor = true;
            this.raWeekly.CheckedChanged += new System.EventHandler(this.raWeekly_CheckedChanged);
            // 
            // raDay
            // 
            this.raDay.AutoSize = true;
            this.raDay.Location = new System.Drawing.Point(8, 42);
            this.raDay.Name = "raDay";
            this.raDay.Size = new System.Drawing.Size(107, 16);
            this.raDay.TabIndex = 20;
            this.raDay.Text = "Run daily at";
            this.raDay.UseVisualStyleBackColor = true;
            this.raDay.CheckedChanged += new System.EventHandler(this.raDay_CheckedChanged);
            // 
            // raInterval
            // 
            this.raInterval.AutoSize = true;
            this.raInterval.Checked = true;
            this.raInterval.Location = new System.Drawing.Point(8, 15);
            this.raInterval.Name = "raInterval";
            this.raInterval.Size = new System.Drawing.Size(155, 16);
            this.raInterval.TabIndex = 19;
            this.raInterval.TabStop = true;
            this.raInterval.Text = "Run at an interval of";
            this.raInterval.UseVisualStyleBackColor = true;
            this.raInterval.CheckedChanged += new System.EventHandler(this.raInterval_CheckedChanged);
            // 
            // comWeekly
            // 
            this.comWeekly.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comWeekly.Enabled = false;
            this.comWeekly.FormattingEnabled = true;
            this.comWeekly.Location = new System.Drawing.Point(163, 69);
            this.comWeekly.Name = "comWeekly";
            this.comWeekly.Size = new System.Drawing.Size(84, 20);
            this.comWeekly.TabIndex = 18;
            // 
            // WeeklyRunTime
            // 
            this.WeeklyRunTime.CustomFormat = "HH:mm:ss";
            this.WeeklyRunTime.Enabled = false;
            this.WeeklyRunTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.WeeklyRunTime.Location = new System.Drawing.Point(255, 69);
            this.WeeklyRunTime.Name = "WeeklyRunTime";
            this.WeeklyRunTime.ShowUpDown = true;
            this.WeeklyRunTime.Size = new System.Drawing.Size(84, 21);
            this.WeeklyRunTime.TabIndex = 17;
            // 
            // DayRunTime
            // 
            this.DayRunTime.CustomFormat = "HH:mm:ss";
            this.DayRunTime.Enabled = false;
            this.DayRunTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.DayRunTime.Location = new System.Drawing.Point(163, 42);
            this.DayRunTime.Name = "DayRunTime";
            this.DayRunTime.ShowUpDown = true;
            this.DayRunTime.Size = new System.Drawing.Size(84, 21);
            this.DayRunTime.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(113, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "Save path:";
            // 
            // txtSavePath
            // 
            this.txtSavePath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSavePath.Location = new System.Drawing.Point(122, 39);
            this.txtSavePath.Name = "txtSavePath";
            this.txtSavePath.Size = new System.Drawing.Size(256, 21);
            this.txtSavePath.TabIndex = 17;
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Location = new System.Drawing.Point(373, 39);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(19, 21);
            this.button2.TabIndex = 18;
            this.button2.Text = "...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // frmTaskPrty
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(408, 277);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.txtSavePath);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.raPlan);
            this.Controls.Add(this.raNormal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.txtTName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTaskPrty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Task Properties";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTaskPrty_FormClosing);
            this.Load += new System.EventHandler(this.frmTaskPrty_Load);
            ((System.ComponentModel.ISupportInitialize)(this.udInterval)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTName;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton raNormal;
        private System.Windows.Forms.RadioButton raPlan;
        private System.Windows.Forms.NumericUpDown udInterval;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSavePath;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DateTimePicker DayRunTime;
        private System.Windows.Forms.ComboBox comWeekly;
        private System.Windows.Forms.DateTimePicker WeeklyRunTime;
        private System.Windows.Forms.RadioButton raWeekly;
        private System.Windows.Forms.RadioButton raDay;
        private System.Windows.Forms.RadioButton raInterval;
    }
}

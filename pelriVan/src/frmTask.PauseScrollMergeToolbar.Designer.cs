#pragma warning disable 1591

namespace pelriVan
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public partial class frmTask : DockContent
    {
        private void InitializeComponentPart4()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmTask));
            this.cmdBrowser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdBrowser.UseVisualStyleBackColor = true;
            this.cmdBrowser.Click += new System.EventHandler(this.cmdBrowser_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label23.Location = new System.Drawing.Point(7, 34);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(53, 12);
            this.label23.TabIndex = 31;
            this.label23.Text = "模式设置:";
            // 
            // raSaveWord
            // 
            this.raSaveWord.AutoSize = true;
            this.raSaveWord.Location = new System.Drawing.Point(262, 4);
            this.raSaveWord.Name = "raSaveWord";
            this.raSaveWord.Size = new System.Drawing.Size(71, 16);
            this.raSaveWord.TabIndex = 3;
            this.raSaveWord.Text = "Word表格";
            this.raSaveWord.UseVisualStyleBackColor = true;
            this.raSaveWord.Click += new System.EventHandler(this.raSaveWord_Click);
            // 
            // raSaveCSV
            // 
            this.raSaveCSV.AutoSize = true;
            this.raSaveCSV.Location = new System.Drawing.Point(82, 4);
            this.raSaveCSV.Name = "raSaveCSV";
            this.raSaveCSV.Size = new System.Drawing.Size(65, 16);
            this.raSaveCSV.TabIndex = 2;
            this.raSaveCSV.Text = "CSV文件";
            this.raSaveCSV.UseVisualStyleBackColor = true;
            this.raSaveCSV.Click += new System.EventHandler(this.raSaveCSV_Click);
            // 
            // raSaveExcel
            // 
            this.raSaveExcel.AutoSize = true;
            this.raSaveExcel.Location = new System.Drawing.Point(167, 4);
            this.raSaveExcel.Name = "raSaveExcel";
            this.raSaveExcel.Size = new System.Drawing.Size(77, 16);
            this.raSaveExcel.TabIndex = 1;
            this.raSaveExcel.Text = "Excel表格";
            this.raSaveExcel.UseVisualStyleBackColor = true;
            this.raSaveExcel.Click += new System.EventHandler(this.raSaveExcel_Click);
            // 
            // raSaveTxt
            // 
            this.raSaveTxt.AutoSize = true;
            this.raSaveTxt.Checked = true;
            this.raSaveTxt.Location = new System.Drawing.Point(5, 3);
            this.raSaveTxt.Name = "raSaveTxt";
            this.raSaveTxt.Size = new System.Drawing.Size(71, 16);
            this.raSaveTxt.TabIndex = 0;
            this.raSaveTxt.TabStop = true;
            this.raSaveTxt.Text = "文本文件";
            this.raSaveTxt.UseVisualStyleBackColor = true;
            this.raSaveTxt.CheckedChanged += new System.EventHandler(this.raSaveTxt_CheckedChanged);
            this.raSaveTxt.Click += new System.EventHandler(this.raSaveTxt_Click);
            // 
            // panelSavePlugin
            // 
            this.panelSavePlugin.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panelSavePlugin.BorderStyle = BorderStyle.FixedSingle;
            this.panelSavePlugin.Location = new System.Drawing.Point(7, 66);
            this.panelSavePlugin.Name = "panelSavePlugin";
            this.panelSavePlugin.Size = new System.Drawing.Size(729, 150);
            this.panelSavePlugin.TabIndex = 5;
            this.panelSavePlugin.Visible = false;
            // 
            // panelSaveDB
            // 
            this.panelSaveDB.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.panelSaveDB.BorderStyle = BorderStyle.FixedSingle;
            this.panelSaveDB.Controls.Add(this.butCreateSql);
            this.panelSaveDB.Controls.Add(this.button13);
            this.panelSaveDB.Controls.Add(this.comTableName);
            this.panelSaveDB.Controls.Add(this.txtInsertSql);
            this.panelSaveDB.Controls.Add(this.label20);
            this.panelSaveDB.Controls.Add(this.button12);
            this.panelSaveDB.Controls.Add(this.txtDataSource);
            this.panelSaveDB.Controls.Add(this.label21);
            this.panelSaveDB.Controls.Add(this.label22);
            this.panelSaveDB.Controls.Add(this.raOracle);
            this.panelSaveDB.Controls.Add(this.raSqlServer);
            this.panelSaveDB.Controls.Add(this.raMySql);
            this.panelSaveDB.Controls.Add(this.raSqlite);
            this.panelSaveDB.Location = new System.Drawing.Point(7, 66);
            this.panelSaveDB.Name = "panelSaveDB";
            this.panelSaveDB.Size = new System.Drawing.Size(729, 150);
            this.panelSaveDB.TabIndex = 3;
            this.panelSaveDB.Visible = false;
            // 
            // butCreateSql
            // 
            this.butCreateSql.FlatStyle = FlatStyle.Flat;
            this.butCreateSql.Location = new System.Drawing.Point(273, 57);
            this.butCreateSql.Name = "butCreateSql";
            this.butCreateSql.Size = new System.Drawing.Size(75, 20);
            this.butCreateSql.TabIndex = 50;
            this.butCreateSql.Text = "生成SQL语句";
            this.butCreateSql.UseVisualStyleBackColor = true;
            this.butCreateSql.Click += new System.EventHandler(this.butCreateSql_Click);
            // 
            // button13
            // 
            this.button13.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button13.FlatStyle = FlatStyle.Flat;
            this.button13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button13.Location = new System.Drawing.Point(646, 82);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(73, 21);
            this.button13.TabIndex = 49;
            this.button13.Text = "粘贴";
            this.button13.UseVisualStyleBackColor = true;
            // 
            // comTableName
            // 
            this.comTableName.FlatStyle = FlatStyle.Popup;
            this.comTableName.FormattingEnabled = true;
            this.comTableName.Location = new System.Drawing.Point(66, 57);
            this.comTableName.Name = "comTableName";
            this.comTableName.Size = new System.Drawing.Size(206, 20);
            this.comTableName.TabIndex = 44;
            this.comTableName.SelectedIndexChanged += new System.EventHandler(this.comTableName_SelectedIndexChanged);
            this.comTableName.TextChanged += new System.EventHandler(this.comTableName_TextChanged);
            // 
            // txtInsertSql
            // 
            this.txtInsertSql.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtInsertSql.BorderStyle = BorderStyle.FixedSingle;
            this.txtInsertSql.Location = new System.Drawing.Point(66, 82);
            this.txtInsertSql.Multiline = true;
            this.txtInsertSql.Name = "txtInsertSql";
            this.txtInsertSql.ScrollBars = ScrollBars.Vertical;
            this.txtInsertSql.Size = new System.Drawing.Size(583, 36);
            this.txtInsertSql.TabIndex = 45;
            this.txtInsertSql.TextChanged += new System.EventHandler(this.txtInsertSql_TextChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label20.Location = new System.Drawing.Point(7, 82);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 48;
            this.label20.Text = "SQL语句：";
            // 
            // button12
            // 
            this.button12.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.button12.Enabled = false;
            this.button12.FlatStyle = FlatStyle.Flat;
            this.button12.Image = ((System.Drawing.Image)(resources.GetObject("button12.Image")));
            this.button12.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button12.Location = new System.Drawing.Point(646, 32);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(73, 21);
            this.button12.TabIndex = 43;
            this.button12.Text = "测试";
            this.button12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // txtDataSource
            // 
            this.txtDataSource.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.txtDataSource.BorderStyle = BorderStyle.FixedSingle;
            this.txtDataSource.Location = new System.Drawing.Point(66, 32);
            this.txtDataSource.Name = "txtDataSource";
            this.txtDataSource.Size = new System.Drawing.Size(583, 21);
            this.txtDataSource.TabIndex = 42;
            this.txtDataSource.TextChanged += new System.EventHandler(this.txtDataSource_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label21.Location = new System.Drawing.Point(7, 57);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 47;
            this.label21.Text = "数据表：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label22.Location = new System.Drawing.Point(7, 34);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 46;
            this.label22.Text = "连接字符";
            // 
            // raOracle
            // 
            this.raOracle.AutoSize = true;
            this.raOracle.Location = new System.Drawing.Point(339, 4);
            this.raOracle.Name = "raOracle";
            this.raOracle.Size = new System.Drawing.Size(59, 16);
            this.raOracle.TabIndex = 3;
            this.raOracle.Text = "Oracle";
            this.raOracle.UseVisualStyleBackColor = true;
            this.raOracle.Click += new System.EventHandler(this.raOracle_Click);
            // 
            // raSqlServer
            // 
            this.raSqlServer.AutoSize = true;
            this.raSqlServer.Location = new System.Drawing.Point(250, 4);
            this.raSqlServer.Name = "raSqlServer";
            this.raSqlServer.Size = new System.Drawing.Size(77, 16);
            this.raSqlServer.TabIndex = 2;
            this.raSqlServer.Text = "SQLServer";
            this.raSqlServer.UseVisualStyleBackColor = true;
            this.raSqlServer.Click += new System.EventHandler(this.raSqlServer_Click);
            // 
            // raMySql
            // 
            this.raMySql.AutoSize = true;
            this.raMySql.Location = new System.Drawing.Point(152, 3);
            this.raMySql.Name = "raMySql";
            this.raMySql.Size = new System.Drawing.Size(89, 16);
            this.raMySql.TabIndex = 1;
            this.raMySql.Text = "MySql数据库";
            this.raMySql.UseVisualStyleBackColor = true;
            this.raMySql.Click += new System.EventHandler(this.raMySql_Click);
            // 
            // raSqlite
            // 
            this.raSqlite.AutoSize = true;
            this.raSqlite.Checked = true;
            this.raSqlite.Location = new System.Drawing.Point(5, 3);
            this.raSqlite.Name = "raSqlite";
            this.raSqlite.Size = new System.Drawing.Size(143, 16);
            this.raSqlite.TabIndex = 0;
            this.raSqlite.TabStop = true;
            this.raSqlite.Text = "Sqlite3数据库文件";
            this.raSqlite.UseVisualStyleBackColor = true;
            this.raSqlite.Click += new System.EventHandler(this.raSqlite_Click);
            // 
            // PauseRun
            // 
            this.PauseRun.BackColor = System.Drawing.SystemColors.Control;
            this.PauseRun.BorderStyle = BorderStyle.FixedSingle;
            this.PauseRun.Controls.Add(this.label45);
            this.PauseRun.Controls.Add(this.txtPauseStepName);
            this.PauseRun.Controls.Add(this.butPauseStep);
            this.PauseRun.Controls.Add(this.groupBox1);
            this.PauseRun.Controls.Add(this.label44);
            this.PauseRun.Controls.Add(this.label25);
            this.PauseRun.Controls.Add(this.udMaxPause);
            this.PauseRun.Controls.Add(this.udMinPause);
            this.PauseRun.Controls.Add(this.label24);
            this.PauseRun.ImageKey = "clock_go.png";
            this.PauseRun.Location = new System.Drawing.Point(4, 24);
            this.PauseRun.Name = "PauseRun";
            this.PauseRun.Size = new System.Drawing.Size(672, 374);
            this.PauseRun.TabIndex = 9;
            this.PauseRun.Text = "暂停";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(277, 49);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(53, 12);
            this.label45.TabIndex = 52;
            this.label45.Text = "设置说明";
            // 
            // txtPauseStepName
            // 
            this.txtPauseStepName.BorderStyle = BorderStyle.FixedSingle;
            this.txtPauseStepName.Location = new System.Drawing.Point(84, 9);
            this.txtPauseStepName.Name = "txtPauseStepName";
            this.txtPauseStepName.Size = new System.Drawing.Size(339, 21);
            this.txtPauseStepName.TabIndex = 51;
            this.txtPauseStepName.Text = "暂停";
            this.txtPauseStepName.TextChanged += new System.EventHandler(this.txtPauseStepName_TextChanged);
            // 
            // butPauseStep
            // 
            this.butPauseStep.Enabled = false;
            this.butPauseStep.FlatStyle = FlatStyle.Flat;
            this.butPauseStep.Image = ((System.Drawing.Image)(resources.GetObject("butPauseStep.Image")));
            this.butPauseStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPauseStep.Location = new System.Drawing.Point(422, 9);
            this.butPauseStep.Name = "butPauseStep";
            this.butPauseStep.Size = new System.Drawing.Size(60, 21);
            this.butPauseStep.TabIndex = 50;
            this.butPauseStep.Text = "保存";
            this.butPauseStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butPauseStep.UseVisualStyleBackColor = true;
            this.butPauseStep.Click += new System.EventHandler(this.butPauseStep_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            this.groupBox1.Location = new System.Drawing.Point(5, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(666, 8);
            this.groupBox1.TabIndex = 49;
            this.groupBox1.TabStop = false;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(15, 13);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(65, 12);
            this.label44.TabIndex = 48;
            this.label44.Text = "步骤名称：";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(158, 49);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(29, 12);
            this.label25.TabIndex = 3;
            this.label25.Text = "秒之间";
            // 
            // udMaxPause
            // 
            this.udMaxPause.DecimalPlaces = 1;
            this.udMaxPause.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.udMaxPause.Location = new System.Drawing.Point(193, 45);
            this.udMaxPause.Name = "udMaxPause";
            this.udMaxPause.Size = new System.Drawing.Size(68, 21);
            this.udMaxPause.TabIndex = 2;
            this.udMaxPause.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            this.udMaxPause.ValueChanged += new System.EventHandler(this.udMaxPause_ValueChanged);
            // 
            // udMinPause
            // 
            this.udMinPause.DecimalPlaces = 1;
            this.udMinPause.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.udMinPause.Location = new System.Drawing.Point(84, 45);
            this.udMinPause.Name = "udMinPause";
            this.udMinPause.Size = new System.Drawing.Size(68, 21);
            this.udMinPause.TabIndex = 1;
            this.udMinPause.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            this.udMinPause.ValueChanged += new System.EventHandler(this.udMinPause_ValueChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 48);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(65, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "暂停时间：";
            // 
            // pageScroll
            // 
            this.pageScroll.BackColor = System.Drawing.SystemColors.Control;
            this.pageScroll.BorderStyle = BorderStyle.FixedSingle;
            this.pageScroll.Controls.Add(this.label60);
            this.pageScroll.Controls.Add(this.udPageScrollInterval);
            this.pageScroll.Controls.Add(this.label59);
            this.pageScroll.Controls.Add(this.udPageScrollCount);
            this.pageScroll.Controls.Add(this.label58);
            this.pageScroll.Controls.Add(this.raPageScrollBottom);
            this.pageScroll.Controls.Add(this.txtPageScrollStepName);
            this.pageScroll.Controls.Add(this.butPageScrollStep);
            this.pageScroll.Controls.Add(this.groupBox9);
            this.pageScroll.Controls.Add(this.label26);
            this.pageScroll.Controls.Add(this.raPageScrollMiddle);
            this.pageScroll.ImageIndex = 11;
            this.pageScroll.Location = new System.Drawing.Point(4, 24);
            this.pageScroll.Name = "pageScroll";
            this.pageScroll.Padding = new Padding(3);
            this.pageScroll.Size = new System.Drawing.Size(672, 374);
            this.pageScroll.TabIndex = 10;
            this.pageScroll.Text = "页面滚动";
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(252, 120);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(17, 12);
            this.label60.TabIndex = 61;
            this.label60.Text = "次";
            // 
            // udPageScrollInterval
            // 
            this.udPageScrollInterval.DecimalPlaces = 1;
            this.udPageScrollInterval.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.udPageScrollInterval.Location = new System.Drawing.Point(173, 116);
            this.udPageScrollInterval.Maximum = new decimal(new int[] { 30, 0, 0, 0 });
            this.udPageScrollInterval.Name = "udPageScrollInterval";
            this.udPageScrollInterval.Size = new System.Drawing.Size(73, 21);
            this.udPageScrollInterval.TabIndex = 60;
            this.udPageScrollInterval.ValueChanged += new System.EventHandler(this.udPageScrollInterval_ValueChanged);
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(15, 120);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(161, 12);
            this.label59.TabIndex = 59;
            this.label59.Text = "每次滚动后暂停时间(秒)：";
            // 
            // udPageScrollCount
            // 
            this.udPageScrollCount.Location = new System.Drawing.Point(173, 78);
            this.udPageScrollCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.udPageScrollCount.Name = "udPageScrollCount";
            this.udPageScrollCount.Size = new System.Drawing.Size(73, 21);
            this.udPageScrollCount.TabIndex = 58;
            this.udPageScrollCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.udPageScrollCount.ValueChanged += new System.EventHandler(this.udPageScrollCount_ValueChanged);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(15, 81);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(161, 12);
            this.label58.TabIndex = 57;
            this.label58.Text = "每次向下滚动像素(像素)：";
            // 
            // raPageScrollBottom
            // 
            this.raPageScrollBottom.AutoSize = true;
            this.raPageScrollBottom.Location = new System.Drawing.Point(139, 51);
            this.raPageScrollBottom.Name = "raPageScrollBottom";
            this.raPageScrollBottom.Size = new System.Drawing.Size(107, 16);
            this.raPageScrollBottom.TabIndex = 56;
            this.raPageScrollBottom.Text = "滚动到最底部";
            this.raPageScrollBottom.UseVisualStyleBackColor = true;
            this.raPageScrollBottom.CheckedChanged += new System.EventHandler(this.raPageScrollBottom_CheckedChanged);
            this.raPageScrollBottom.Click += new System.EventHandler(this.raPageScrollBottom_Click);
            // 
            // txtPageScrollStepName
            // 
            this.txtPageScrollStepName.BorderStyle = BorderStyle.FixedSingle;
            this.txtPageScrollStepName.Location = new System.Drawing.Point(82, 9);
            this.txtPageScrollStepName.Name = "txtPageScrollStepName";
            this.txtPageScrollStepName.Size = new System.Drawing.Size(339, 21);
            this.txtPageScrollStepName.TabIndex = 55;
            this.txtPageScrollStepName.Text = "页面滚动";
            this.txtPageScrollStepName.TextChanged += new System.EventHandler(this.txtPageScrollStepName_TextChanged);
            // 
            // butPageScrollStep
            // 
            this.butPageScrollStep.Enabled = false;
            this.butPageScrollStep.FlatStyle = FlatStyle.Flat;
            this.butPageScrollStep.Image = ((System.Drawing.Image)(resources.GetObject("butPageScrollStep.Image")));
            this.butPageScrollStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butPageScrollStep.Location = new System.Drawing.Point(420, 9);
            this.butPageScrollStep.Name = "butPageScrollStep";
            this.butPageScrollStep.Size = new System.Drawing.Size(60, 21);
            this.butPageScrollStep.TabIndex = 54;
            this.butPageScrollStep.Text = "保存";
            this.butPageScrollStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butPageScrollStep.UseVisualStyleBackColor = true;
            this.butPageScrollStep.Click += new System.EventHandler(this.butPageScrollStep_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            this.groupBox9.Location = new System.Drawing.Point(3, 31);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(666, 8);
            this.groupBox9.TabIndex = 53;
            this.groupBox9.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(15, 13);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(65, 12);
            this.label26.TabIndex = 52;
            this.label26.Text = "步骤名称：";
            // 
            // raPageScrollMiddle
            // 
            this.raPageScrollMiddle.AutoSize = true;
            this.raPageScrollMiddle.Checked = true;
            this.raPageScrollMiddle.Location = new System.Drawing.Point(17, 51);
            this.raPageScrollMiddle.Name = "raPageScrollMiddle";
            this.raPageScrollMiddle.Size = new System.Drawing.Size(107, 16);
            this.raPageScrollMiddle.TabIndex = 0;
            this.raPageScrollMiddle.TabStop = true;
            this.raPageScrollMiddle.Text = "逐步向下滚动";
            this.raPageScrollMiddle.UseVisualStyleBackColor = true;
            this.raPageScrollMiddle.CheckedChanged += new System.EventHandler(this.raPageScrollMiddle_CheckedChanged);
            this.raPageScrollMiddle.Click += new System.EventHandler(this.raPageScrollMiddle_Click);
            // 
            // pageMergeData
            // 
            this.pageMergeData.BackColor = System.Drawing.SystemColors.Control;
            this.pageMergeData.BorderStyle = BorderStyle.FixedSingle;
            this.pageMergeData.Controls.Add(this.raMergeGatherData);
            this.pageMergeData.Controls.Add(this.txtPK);
            this.pageMergeData.Controls.Add(this.label65);
            this.pageMergeData.Controls.Add(this.label64);
            this.pageMergeData.Controls.Add(this.raMergeDataPK);
            this.pageMergeData.Controls.Add(this.raMergeDataNormal);
            this.pageMergeData.Controls.Add(this.nMData2);
            this.pageMergeData.Controls.Add(this.nMData1);
            this.pageMergeData.Controls.Add(this.label63);
            this.pageMergeData.Controls.Add(this.label62);
            this.pageMergeData.Controls.Add(this.txtMergeDataStepName);
            this.pageMergeData.Controls.Add(this.butMergeDataStep);
            this.pageMergeData.Controls.Add(this.groupBox10);
            this.pageMergeData.Controls.Add(this.label61);
            this.pageMergeData.ImageIndex = 12;
            this.pageMergeData.Location = new System.Drawing.Point(4, 24);
            this.pageMergeData.Name = "pageMergeData";
            this.pageMergeData.Size = new System.Drawing.Size(672, 374);
            this.pageMergeData.TabIndex = 11;
            this.pageMergeData.Text = "并集采集";
            // 
            // raMergeGatherData
            // 
            this.raMergeGatherData.AutoSize = true;
            this.raMergeGatherData.Checked = true;
            this.raMergeGatherData.Location = new System.Drawing.Point(17, 49);
            this.raMergeGatherData.Name = "raMergeGatherData";
            this.raMergeGatherData.Size = new System.Drawing.Size(143, 16);
            this.raMergeGatherData.TabIndex = 69;
            this.raMergeGatherData.TabStop = true;
            this.raMergeGatherData.Text = "数据集合并(快速增量)";
            this.raMergeGatherData.UseVisualStyleBackColor = true;
            this.raMergeGatherData.Click += new System.EventHandler(this.raMergeGatherData_Click);
            // 
            // txtPK
            // 
            this.txtPK.BorderStyle = BorderStyle.FixedSingle;
            this.txtPK.Enabled = false;
            this.txtPK.Location = new System.Drawing.Point(353, 48);
            this.txtPK.Name = "txtPK";
            this.txtPK.Size = new System.Drawing.Size(126, 21);
            this.txtPK.TabIndex = 68;
            this.txtPK.TextChanged += new System.EventHandler(this.txtPK_TextChanged);
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(191, 109);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(29, 12);
            this.label65.TabIndex = 67;
            this.label65.Text = "行中";
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(191, 79);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(29, 12);
            this.label64.TabIndex = 66;
            this.label64.Text = "行中";
            // 
            // raMergeDataPK
            // 
            this.raMergeDataPK.AutoSize = true;
            this.raMergeDataPK.Location = new System.Drawing.Point(252, 49);
            this.raMergeDataPK.Name = "raMergeDataPK";
            this.raMergeDataPK.Size = new System.Drawing.Size(95, 16);
            this.raMergeDataPK.TabIndex = 65;
            this.raMergeDataPK.Text = "按主键合并：";
            this.raMergeDataPK.UseVisualStyleBackColor = true;
            this.raMergeDataPK.Click += new System.EventHandler(this.raMergeDataPK_Click);
            // 
            // raMergeDataNormal
            // 
            this.raMergeDataNormal.AutoSize = true;
            this.raMergeDataNormal.Location = new System.Drawing.Point(169, 49);
            this.raMergeDataNormal.Name = "raMergeDataNormal";
            this.raMergeDataNormal.Size = new System.Drawing.Size(71, 16);
            this.raMergeDataNormal.TabIndex = 64;
            this.raMergeDataNormal.Text = "按顺序";
            this.raMergeDataNormal.UseVisualStyleBackColor = true;
            this.raMergeDataNormal.Click += new System.EventHandler(this.raMergeDataNormal_Click);
            // 
            // nMData2
            // 
            this.nMData2.Enabled = false;
            this.nMData2.Location = new System.Drawing.Point(122, 105);
            this.nMData2.Name = "nMData2";
            this.nMData2.Size = new System.Drawing.Size(63, 21);
            this.nMData2.TabIndex = 63;
            this.nMData2.ValueChanged += new System.EventHandler(this.nMData2_ValueChanged);
            // 
            // nMData1
            // 
            this.nMData1.Enabled = false;
            this.nMData1.Location = new System.Drawing.Point(122, 75);
            this.nMData1.Name = "nMData1";
            this.nMData1.Size = new System.Drawing.Size(63, 21);
            this.nMData1.TabIndex = 62;
            this.nMData1.ValueChanged += new System.EventHandler(this.nMData1_ValueChanged);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(15, 109);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(101, 12);
            this.label63.TabIndex = 61;
            this.label63.Text = "第二个数据集从";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(15, 79);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(101, 12);
            this.label62.TabIndex = 60;
            this.label62.Text = "第二个数据集从";
            // 
            // txtMergeDataStepName
            // 
            this.txtMergeDataStepName.BorderStyle = BorderStyle.FixedSingle;
            this.txtMergeDataStepName.Location = new System.Drawing.Point(83, 9);
            this.txtMergeDataStepName.Name = "txtMergeDataStepName";
            this.txtMergeDataStepName.Size = new System.Drawing.Size(339, 21);
            this.txtMergeDataStepName.TabIndex = 59;
            this.txtMergeDataStepName.Text = "并集采集";
            this.txtMergeDataStepName.TextChanged += new System.EventHandler(this.txtMergeDataStepName_TextChanged);
            // 
            // butMergeDataStep
            // 
            this.butMergeDataStep.Enabled = false;
            this.butMergeDataStep.FlatStyle = FlatStyle.Flat;
            this.butMergeDataStep.Image = ((System.Drawing.Image)(resources.GetObject("butMergeDataStep.Image")));
            this.butMergeDataStep.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butMergeDataStep.Location = new System.Drawing.Point(421, 9);
            this.butMergeDataStep.Name = "butMergeDataStep";
            this.butMergeDataStep.Size = new System.Drawing.Size(60, 21);
            this.butMergeDataStep.TabIndex = 58;
            this.butMergeDataStep.Text = "保存";
            this.butMergeDataStep.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butMergeDataStep.UseVisualStyleBackColor = true;
            this.butMergeDataStep.Click += new System.EventHandler(this.butMergeDataStep_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right))));
            this.groupBox10.Location = new System.Drawing.Point(4, 29);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(666, 8);
            this.groupBox10.TabIndex = 57;
            this.groupBox10.TabStop = false;
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(15, 13);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(65, 12);
            this.label61.TabIndex = 56;
            this.label61.Text = "步骤名称：";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "cog.png");
            this.imageList2.Images.SetKeyName(1, "cog_delete.png");
            this.imageList2.Images.SetKeyName(2, "application_view_columns.png");
            this.imageList2.Images.SetKeyName(3, "development.png");
            this.imageList2.Images.SetKeyName(4, "application.png");
            this.imageList2.Images.SetKeyName(5, "application_edit.png");
            this.imageList2.Images.SetKeyName(6, "cursor.png");
            this.imageList2.Images.SetKeyName(7, "picture.png");
            this.imageList2.Images.SetKeyName(8, "page_white_star.png");
            this.imageList2.Images.SetKeyName(9, "clock_go.png");
            this.imageList2.Images.SetKeyName(10, "application_link.png");
            this.imageList2.Images.SetKeyName(11, "arrow_down.png");
            this.imageList2.Images.SetKeyName(12, "development.png");
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new ToolStripItem[] {
            this.toolMenuAddStep,
            this.toolMenuDelStep,
            this.toolMenuUpStep,
            this.toolMenuDownStep,
            this.toolStripSeparator3,
            this.toolMenuSave,
            this.toolMenuVariable,
            this.toolMenuPrty,
            this.toolMenuTest,
            this.toolMenuExit,
            this.isSave});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(830, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolMenuAddStep
            // 
            this.toolMenuAddStep.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuAddStep.Image")));
            this.toolMenuAddStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMenuAddStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuAddStep.Name = "toolMenuAddStep";
            this.toolMenuAddStep.Size = new System.Drawing.Size(76, 22);
            this.toolMenuAddStep.Text = "添加步骤";
            this.toolMenuAddStep.Click += new System.EventHandler(this.toolMenuAddStep_Click);
            // 
            // toolMenuDelStep
            // 
            this.toolMenuDelStep.Enabled = false;
            this.toolMenuDelStep.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuDelStep.Image")));
            this.toolMenuDelStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMenuDelStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuDelStep.Name = "toolMenuDelStep";
            this.toolMenuDelStep.Size = new System.Drawing.Size(73, 22);
            this.toolMenuDelStep.Text = "删除步骤";
            this.toolMenuDelStep.Click += new System.EventHandler(this.toolMenuDelStep_Click);
            // 
            // toolMenuUpStep
            // 
            this.toolMenuUpStep.Enabled = false;
            this.toolMenuUpStep.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuUpStep.Image")));
            this.toolMenuUpStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMenuUpStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuUpStep.Name = "toolMenuUpStep";
            this.toolMenuUpStep.Size = new System.Drawing.Size(71, 22);
            this.toolMenuUpStep.Text = "上移步骤";
            this.toolMenuUpStep.Click += new System.EventHandler(this.toolMenuUpStep_Click);
            // 
            // toolMenuDownStep
            // 
            this.toolMenuDownStep.Enabled = false;
            this.toolMenuDownStep.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuDownStep.Image")));
            this.toolMenuDownStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMenuDownStep.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuDownStep.Name = "toolMenuDownStep";
            this.toolMenuDownStep.Size = new System.Drawing.Size(71, 22);
            this.toolMenuDownStep.Text = "下移步骤";
            this.toolMenuDownStep.Click += new System.EventHandler(this.toolMenuDownStep_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolMenuSave
            // 
            this.toolMenuSave.Enabled = false;
            this.toolMenuSave.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuSave.Image")));
            this.toolMenuSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMenuSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuSave.Name = "toolMenuSave";
            this.toolMenuSave.Size = new System.Drawing.Size(52, 22);
            this.toolMenuSave.Text = "保存";
            this.toolMenuSave.Click += new System.EventHandler(this.toolMenuSave_Click);
            // 
            // toolMenuVariable
            // 
            this.toolMenuVariable.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuVariable.Image")));
            this.toolMenuVariable.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuVariable.Name = "toolMenuVariable";
            this.toolMenuVariable.Size = new System.Drawing.Size(52, 22);
            this.toolMenuVariable.Text = "变量";
            this.toolMenuVariable.Click += new System.EventHandler(this.toolMenuVariable_Click);
            // 
            // toolMenuPrty
            // 
            this.toolMenuPrty.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuPrty.Image")));
            this.toolMenuPrty.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMenuPrty.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuPrty.Name = "toolMenuPrty";
            this.toolMenuPrty.Size = new System.Drawing.Size(52, 22);
            this.toolMenuPrty.Text = "属性";
            this.toolMenuPrty.Click += new System.EventHandler(this.toolMenuPrty_Click);
            // 
            // toolMenuTest
            // 
            this.toolMenuTest.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuTest.Image")));
            this.toolMenuTest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMenuTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuTest.Name = "toolMenuTest";
            this.toolMenuTest.Size = new System.Drawing.Size(52, 22);
            this.toolMenuTest.Text = "测试";
            this.toolMenuTest.Click += new System.EventHandler(this.toolMenuTest_Click);
            // 
            // toolMenuExit
            // 
            this.toolMenuExit.Image = ((System.Drawing.Image)(resources.GetObject("toolMenuExit.Image")));
            this.toolMenuExit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuExit.Name = "toolMenuExit";
            this.toolMenuExit.Size = new System.Drawing.Size(52, 22);
            this.toolMenuExit.Text = "返回";
            this.toolMenuExit.Click += new System.EventHandler(this.toolMenuExit_Click);
            // 
            // isSave
            // 
            this.isSave.Name = "isSave";
            this.isSave.Size = new System.Drawing.Size(100, 25);
            this.isSave.Visible = false;
            this.isSave.Click += new System.EventHandler(this.isSave_Click);
            this.isSave.TextChanged += new System.EventHandler(this.isSave_TextChanged);
            // 
            // rmenuStartWildcard
            // 
            this.rmenuStartWildcard.Items.AddRange(new ToolStripItem[] {
            this.rmenuStartWildcardNum,
            this.rmenuStartWildcardLetter,
            this.rmenuStartWildcardAny,
            this.toolStripSeparator7,
            this.rmenuStartWildcardRegex});
            this.rmenuStartWildcard.Name = "rmenuStartWildcard";
        }
        #pragma warning restore 1591
    }
}

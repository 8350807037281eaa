using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Microsoft.Win32;

namespace pelriVan
{
    public partial class frmTask : DockContent
    {
        /// <summary>
        /// Image keys must match the form's resource entries; the click, input and select panels
        /// share one position.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTask));
            // 
            // txtGetDataName
            // 
            this.txtGetDataName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGetDataName.Location = new System.Drawing.Point(88, 9);
            this.txtGetDataName.Name = "txtGetDataName";
            this.txtGetDataName.Size = new System.Drawing.Size(339, 21);
            this.txtGetDataName.TabIndex = 35;
            this.txtGetDataName.Text = "中文新词发现算法";
            this.txtGetDataName.TextChanged += new System.EventHandler(this.txtGetDataName_TextChanged);
            // 
            // butGetDataSave
            // 
            this.butGetDataSave.Enabled = false;
            this.butGetDataSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butGetDataSave.Image = ((System.Drawing.Image)(resources.GetObject("butGetDataSave.Image")));
            this.butGetDataSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butGetDataSave.Location = new System.Drawing.Point(426, 9);
            this.butGetDataSave.Name = "butGetDataSave";
            this.butGetDataSave.Size = new System.Drawing.Size(60, 21);
            this.butGetDataSave.TabIndex = 34;
            this.butGetDataSave.Text = "保存";
            this.butGetDataSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butGetDataSave.UseVisualStyleBackColor = true;
            this.butGetDataSave.Click += new System.EventHandler(this.butGetDataSave_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Location = new System.Drawing.Point(5, 31);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(731, 8);
            this.groupBox5.TabIndex = 33;
            this.groupBox5.TabStop = false;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(15, 13);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(65, 12);
            this.label40.TabIndex = 32;
            this.label40.Text = "定位操作：";
            // 
            // OpElem
            // 
            this.OpElem.BackColor = System.Drawing.SystemColors.Control;
            this.OpElem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OpElem.Controls.Add(this.raMutilClick);
            this.OpElem.Controls.Add(this.txtElemOPName);
            this.OpElem.Controls.Add(this.butElemOP);
            this.OpElem.Controls.Add(this.groupBox6);
            this.OpElem.Controls.Add(this.label41);
            this.OpElem.Controls.Add(this.raSelect);
            this.OpElem.Controls.Add(this.raInput);
            this.OpElem.Controls.Add(this.raClick);
            this.OpElem.Controls.Add(this.panelInput);
            this.OpElem.Controls.Add(this.panelSelect);
            this.OpElem.Controls.Add(this.pannelClick);
            this.OpElem.ImageIndex = 5;
            this.OpElem.Location = new System.Drawing.Point(4, 24);
            this.OpElem.Name = "OpElem";
            this.OpElem.Size = new System.Drawing.Size(672, 374);
            this.OpElem.TabIndex = 5;
            this.OpElem.Text = "元素定位";
            // 
            // raMutilClick
            // 
            this.raMutilClick.AutoSize = true;
            this.raMutilClick.Location = new System.Drawing.Point(73, 45);
            this.raMutilClick.Name = "raMutilClick";
            this.raMutilClick.Size = new System.Drawing.Size(119, 16);
            this.raMutilClick.TabIndex = 41;
            this.raMutilClick.TabStop = true;
            this.raMutilClick.Text = "同时多元素点击";
            this.raMutilClick.UseVisualStyleBackColor = true;
            this.raMutilClick.Click += new System.EventHandler(this.raMutilClick_Click);
            // 
            // txtElemOPName
            // 
            this.txtElemOPName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtElemOPName.Location = new System.Drawing.Point(85, 9);
            this.txtElemOPName.Name = "txtElemOPName";
            this.txtElemOPName.Size = new System.Drawing.Size(339, 21);
            this.txtElemOPName.TabIndex = 39;
            this.txtElemOPName.Text = "点击页面按钮";
            this.txtElemOPName.TextChanged += new System.EventHandler(this.txtElemOPName_TextChanged);
            // 
            // butElemOP
            // 
            this.butElemOP.Enabled = false;
            this.butElemOP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butElemOP.Image = ((System.Drawing.Image)(resources.GetObject("butElemOP.Image")));
            this.butElemOP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butElemOP.Location = new System.Drawing.Point(423, 9);
            this.butElemOP.Name = "butElemOP";
            this.butElemOP.Size = new System.Drawing.Size(60, 21);
            this.butElemOP.TabIndex = 38;
            this.butElemOP.Text = "保存";
            this.butElemOP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butElemOP.UseVisualStyleBackColor = true;
            this.butElemOP.Click += new System.EventHandler(this.butElemOP_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Location = new System.Drawing.Point(5, 31);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(667, 8);
            this.groupBox6.TabIndex = 37;
            this.groupBox6.TabStop = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(15, 13);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 36;
            this.label41.Text = "定位操作：";
            // 
            // raSelect
            // 
            this.raSelect.AutoSize = true;
            this.raSelect.Location = new System.Drawing.Point(253, 46);
            this.raSelect.Name = "raSelect";
            this.raSelect.Size = new System.Drawing.Size(47, 16);
            this.raSelect.TabIndex = 2;
            this.raSelect.TabStop = true;
            this.raSelect.Text = "选择";
            this.raSelect.UseVisualStyleBackColor = true;
            this.raSelect.Click += new System.EventHandler(this.raSelect_Click);
            // 
            // raInput
            // 
            this.raInput.AutoSize = true;
            this.raInput.Location = new System.Drawing.Point(200, 46);
            this.raInput.Name = "raInput";
            this.raInput.Size = new System.Drawing.Size(47, 16);
            this.raInput.TabIndex = 1;
            this.raInput.TabStop = true;
            this.raInput.Text = "输入";
            this.raInput.UseVisualStyleBackColor = true;
            this.raInput.Click += new System.EventHandler(this.raInput_Click);
            // 
            // raClick
            // 
            this.raClick.AutoSize = true;
            this.raClick.Checked = true;
            this.raClick.Location = new System.Drawing.Point(20, 45);
            this.raClick.Name = "raClick";
            this.raClick.Size = new System.Drawing.Size(47, 16);
            this.raClick.TabIndex = 0;
            this.raClick.TabStop = true;
            this.raClick.Text = "点击";
            this.raClick.UseVisualStyleBackColor = true;
            this.raClick.Click += new System.EventHandler(this.raClick_Click);
            // 
            // panelInput
            // 
            this.panelInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelInput.Controls.Add(this.txtInputXPathIFrame);
            this.panelInput.Controls.Add(this.label55);
            this.panelInput.Controls.Add(this.comInputValueType);
            this.panelInput.Controls.Add(this.label50);
            this.panelInput.Controls.Add(this.button4);
            this.panelInput.Controls.Add(this.cmdDelElemInput);
            this.panelInput.Controls.Add(this.cmdAddElemInput);
            this.panelInput.Controls.Add(this.listElemInput);
            this.panelInput.Controls.Add(this.txtInputValue);
            this.panelInput.Controls.Add(this.label16);
            this.panelInput.Controls.Add(this.cmdInputElem);
            this.panelInput.Controls.Add(this.txtInputXPath);
            this.panelInput.Controls.Add(this.label15);
            this.panelInput.Location = new System.Drawing.Point(3, 68);
            this.panelInput.Name = "panelInput";
            this.panelInput.Size = new System.Drawing.Size(668, 257);
            this.panelInput.TabIndex = 5;
            this.panelInput.Visible = false;
            this.panelInput.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
            // 
            // txtInputXPathIFrame
            // 
            this.txtInputXPathIFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInputXPathIFrame.Location = new System.Drawing.Point(351, 30);
            this.txtInputXPathIFrame.Name = "txtInputXPathIFrame";
            this.txtInputXPathIFrame.Size = new System.Drawing.Size(100, 21);
            this.txtInputXPathIFrame.TabIndex = 16;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(280, 34);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(53, 12);
            this.label55.TabIndex = 15;
            this.label55.Text = "框架XPath:";
            // 
            // comInputValueType
            // 
            this.comInputValueType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comInputValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comInputValueType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comInputValueType.FormattingEnabled = true;
            this.comInputValueType.Location = new System.Drawing.Point(531, 30);
            this.comInputValueType.Name = "comInputValueType";
            this.comInputValueType.Size = new System.Drawing.Size(134, 20);
            this.comInputValueType.TabIndex = 14;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(460, 34);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(65, 12);
            this.label50.TabIndex = 13;
            this.label50.Text = "输入数据类型:";
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Image = ((System.Drawing.Image)(resources.GetObject("button4.Image")));
            this.button4.Location = new System.Drawing.Point(639, 57);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(26, 21);
            this.button4.TabIndex = 12;
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // cmdDelElemInput
            // 
            this.cmdDelElemInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDelElemInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelElemInput.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelElemInput.Image")));
            this.cmdDelElemInput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDelElemInput.Location = new System.Drawing.Point(367, 231);
            this.cmdDelElemInput.Name = "cmdDelElemInput";
            this.cmdDelElemInput.Size = new System.Drawing.Size(83, 23);
            this.cmdDelElemInput.TabIndex = 11;
            this.cmdDelElemInput.Text = "删除列";
            this.cmdDelElemInput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdDelElemInput.UseVisualStyleBackColor = true;
            this.cmdDelElemInput.Click += new System.EventHandler(this.cmdDelElemInput_Click);
            // 
            // cmdAddElemInput
            // 
            this.cmdAddElemInput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddElemInput.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddElemInput.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddElemInput.Image")));
            this.cmdAddElemInput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAddElemInput.Location = new System.Drawing.Point(280, 231);
            this.cmdAddElemInput.Name = "cmdAddElemInput";
            this.cmdAddElemInput.Size = new System.Drawing.Size(83, 23);
            this.cmdAddElemInput.TabIndex = 10;
            this.cmdAddElemInput.Text = "添加列";
            this.cmdAddElemInput.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdAddElemInput.UseVisualStyleBackColor = true;
            this.cmdAddElemInput.Click += new System.EventHandler(this.cmdAddElemInput_Click);
            // 
            // listElemInput
            // 
            this.listElemInput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.listElemInput.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listElemInput.FullRowSelect = true;
            this.listElemInput.HideSelection = false;
            this.listElemInput.Location = new System.Drawing.Point(17, 4);
            this.listElemInput.MultiSelect = false;
            this.listElemInput.Name = "listElemInput";
            this.listElemInput.Size = new System.Drawing.Size(257, 250);
            this.listElemInput.TabIndex = 9;
            this.listElemInput.UseCompatibleStateImageBehavior = false;
            this.listElemInput.View = System.Windows.Forms.View.Details;
            this.listElemInput.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listElemInput_KeyDown);
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "名称";
            this.columnHeader4.Width = 97;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "XPath表达式";
            this.columnHeader5.Width = 148;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "框架XPath";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "数据类型";
            // 
            // txtInputValue
            // 
            this.txtInputValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInputValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInputValue.Location = new System.Drawing.Point(351, 57);
            this.txtInputValue.Name = "txtInputValue";
            this.txtInputValue.Size = new System.Drawing.Size(290, 21);
            this.txtInputValue.TabIndex = 8;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(280, 58);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 7;
            this.label16.Text = "输入值：";
            // 
            // cmdInputElem
            // 
            this.cmdInputElem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdInputElem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdInputElem.Image = ((System.Drawing.Image)(resources.GetObject("cmdInputElem.Image")));
            this.cmdInputElem.Location = new System.Drawing.Point(639, 4);
            this.cmdInputElem.Name = "cmdInputElem";
            this.cmdInputElem.Size = new System.Drawing.Size(26, 21);
            this.cmdInputElem.TabIndex = 6;
            this.cmdInputElem.UseVisualStyleBackColor = true;
            this.cmdInputElem.Click += new System.EventHandler(this.cmdInputElem_Click);
            // 
            // txtInputXPath
            // 
            this.txtInputXPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInputXPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInputXPath.Location = new System.Drawing.Point(351, 4);
            this.txtInputXPath.Name = "txtInputXPath";
            this.txtInputXPath.Size = new System.Drawing.Size(289, 21);
            this.txtInputXPath.TabIndex = 5;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(280, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(65, 12);
            this.label15.TabIndex = 0;
            this.label15.Text = "XPath表达式:";
            // 
            // panelSelect
            // 
            this.panelSelect.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSelect.Controls.Add(this.cmdSelectValue);
            this.panelSelect.Controls.Add(this.txtSelectValue);
            this.panelSelect.Controls.Add(this.label49);
            this.panelSelect.Controls.Add(this.cmdSelectElem);
            this.panelSelect.Controls.Add(this.txtSelectElem);
            this.panelSelect.Controls.Add(this.label48);
            this.panelSelect.Location = new System.Drawing.Point(3, 68);
            this.panelSelect.Name = "panelSelect";
            this.panelSelect.Size = new System.Drawing.Size(665, 100);
            this.panelSelect.TabIndex = 43;
            // 
            // cmdSelectValue
            // 
            this.cmdSelectValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSelectValue.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectValue.Image")));
            this.cmdSelectValue.Location = new System.Drawing.Point(630, 38);
            this.cmdSelectValue.Name = "cmdSelectValue";
            this.cmdSelectValue.Size = new System.Drawing.Size(26, 21);
            this.cmdSelectValue.TabIndex = 8;
            this.cmdSelectValue.UseVisualStyleBackColor = true;
            this.cmdSelectValue.Click += new System.EventHandler(this.cmdSelectValue_Click);
            // 
            // txtSelectValue
            // 
            this.txtSelectValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSelectValue.Location = new System.Drawing.Point(64, 38);
            this.txtSelectValue.Name = "txtSelectValue";
            this.txtSelectValue.Size = new System.Drawing.Size(567, 21);
            this.txtSelectValue.TabIndex = 7;
            this.txtSelectValue.TextChanged += new System.EventHandler(this.txtSelectValue_TextChanged);
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(16, 42);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(53, 12);
            this.label49.TabIndex = 6;
            this.label49.Text = "选中值：";
            // 
            // cmdSelectElem
            // 
            this.cmdSelectElem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdSelectElem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdSelectElem.Image = ((System.Drawing.Image)(resources.GetObject("cmdSelectElem.Image")));
            this.cmdSelectElem.Location = new System.Drawing.Point(630, 9);
            this.cmdSelectElem.Name = "cmdSelectElem";
            this.cmdSelectElem.Size = new System.Drawing.Size(26, 21);
            this.cmdSelectElem.TabIndex = 5;
            this.cmdSelectElem.UseVisualStyleBackColor = true;
            this.cmdSelectElem.Click += new System.EventHandler(this.cmdSelectElem_Click);
            // 
            // txtSelectElem
            // 
            this.txtSelectElem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSelectElem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSelectElem.Location = new System.Drawing.Point(64, 9);
            this.txtSelectElem.Name = "txtSelectElem";
            this.txtSelectElem.Size = new System.Drawing.Size(567, 21);
            this.txtSelectElem.TabIndex = 1;
            this.txtSelectElem.TextChanged += new System.EventHandler(this.txtSelectElem_TextChanged);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(17, 12);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(41, 12);
            this.label48.TabIndex = 0;
            this.label48.Text = "元素：";
            // 
            // pannelClick
            // 
            this.pannelClick.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pannelClick.Controls.Add(this.txtClickElemIFrame);
            this.pannelClick.Controls.Add(this.label56);
            this.pannelClick.Controls.Add(this.cmdClickElem);
            this.pannelClick.Controls.Add(this.txtClickElem);
            this.pannelClick.Controls.Add(this.label13);
            this.pannelClick.Location = new System.Drawing.Point(3, 68);
            this.pannelClick.Name = "pannelClick";
            this.pannelClick.Size = new System.Drawing.Size(668, 100);
            this.pannelClick.TabIndex = 3;
            this.pannelClick.Paint += new System.Windows.Forms.PaintEventHandler(this.pannelClick_Paint);
            // 
            // txtClickElemIFrame
            // 
            this.txtClickElemIFrame.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClickElemIFrame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClickElemIFrame.Location = new System.Drawing.Point(64, 29);
            this.txtClickElemIFrame.Name = "txtClickElemIFrame";
            this.txtClickElemIFrame.Size = new System.Drawing.Size(601, 21);
            this.txtClickElemIFrame.TabIndex = 6;
            this.txtClickElemIFrame.TextChanged += new System.EventHandler(this.txtClickElemIFrame_TextChanged);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(15, 32);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(47, 12);
            this.label56.TabIndex = 5;
            this.label56.Text = "框架XPath";
            // 
            // cmdClickElem
            // 
            this.cmdClickElem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdClickElem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClickElem.Image = ((System.Drawing.Image)(resources.GetObject("cmdClickElem.Image")));
            this.cmdClickElem.Location = new System.Drawing.Point(639, 3);
            this.cmdClickElem.Name = "cmdClickElem";
            this.cmdClickElem.Size = new System.Drawing.Size(26, 21);
            this.cmdClickElem.TabIndex = 4;
            this.cmdClickElem.UseVisualStyleBackColor = true;
            this.cmdClickElem.Click += new System.EventHandler(this.cmdClickElem_Click);
            // 
            // txtClickElem
            // 
            this.txtClickElem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClickElem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClickElem.Location = new System.Drawing.Point(64, 3);
            this.txtClickElem.Name = "txtClickElem";
            this.txtClickElem.Size = new System.Drawing.Size(577, 21);
            this.txtClickElem.TabIndex = 3;
            this.txtClickElem.TextChanged += new System.EventHandler(this.txtClickElem_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(17, 7);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(41, 12);
            this.label13.TabIndex = 0;
            this.label13.Text = "元素：";
            // 
            // JumpStep
            // 
            this.JumpStep.BackColor = System.Drawing.SystemColors.Control;
            this.JumpStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.JumpStep.Controls.Add(this.label46);
            this.JumpStep.Controls.Add(this.udOpStep);
            this.JumpStep.Controls.Add(this.panel2);
            this.JumpStep.Controls.Add(this.raJumpLoopInputElem);
            this.JumpStep.Controls.Add(this.label51);
            this.JumpStep.Controls.Add(this.label53);
            this.JumpStep.Controls.Add(this.txtStepJumpName);
            this.JumpStep.Controls.Add(this.butStepJump);
            this.JumpStep.Controls.Add(this.label19);
            this.JumpStep.Controls.Add(this.raJumpSelect);
            this.JumpStep.Controls.Add(this.raJumpInput);
            this.JumpStep.Controls.Add(this.raJumpClick);
            this.JumpStep.Controls.Add(this.groupBox7);
            this.JumpStep.Controls.Add(this.label42);
            this.JumpStep.Controls.Add(this.udEndStep);
            this.JumpStep.Controls.Add(this.label17);
            this.JumpStep.Controls.Add(this.udStartStep);
            this.JumpStep.Controls.Add(this.panel1);
            this.JumpStep.Controls.Add(this.panel4);
            this.JumpStep.ImageKey = "(无)";
            this.JumpStep.Location = new System.Drawing.Point(4, 24);
            this.JumpStep.Name = "JumpStep";
            this.JumpStep.Size = new System.Drawing.Size(672, 374);
            this.JumpStep.TabIndex = 6;
            this.JumpStep.Text = "步骤跳转";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(262, 109);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(155, 12);
            this.label46.TabIndex = 56;
            this.label46.Text = "步骤全部执行完成后暂停一下";
            // 
            // udOpStep
            // 
            this.udOpStep.Location = new System.Drawing.Point(199, 105);
            this.udOpStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udOpStep.Name = "udOpStep";
            this.udOpStep.Size = new System.Drawing.Size(54, 21);
            this.udOpStep.TabIndex = 55;
            this.udOpStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udOpStep.ValueChanged += new System.EventHandler(this.udOpStep_ValueChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.udSpecifyCount);
            this.panel2.Controls.Add(this.raJumpSpecifyCount);
            this.panel2.Controls.Add(this.raJumpIgnroErr);
            this.panel2.Controls.Add(this.raJumpErrNextStep);
            this.panel2.Location = new System.Drawing.Point(7, 254);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(668, 76);
            this.panel2.TabIndex = 54;
            // 
            // udSpecifyCount
            // 
            this.udSpecifyCount.Enabled = false;
            this.udSpecifyCount.Location = new System.Drawing.Point(126, 52);
            this.udSpecifyCount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.udSpecifyCount.Name = "udSpecifyCount";
            this.udSpecifyCount.Size = new System.Drawing.Size(120, 21);
            this.udSpecifyCount.TabIndex = 3;
            this.udSpecifyCount.ValueChanged += new System.EventHandler(this.udSpecifyCount_ValueChanged);
            // 
            // raJumpSpecifyCount
            // 
            this.raJumpSpecifyCount.AutoSize = true;
            this.raJumpSpecifyCount.Location = new System.Drawing.Point(4, 55);
            this.raJumpSpecifyCount.Name = "raJumpSpecifyCount";
            this.raJumpSpecifyCount.Size = new System.Drawing.Size(119, 16);
            this.raJumpSpecifyCount.TabIndex = 2;
            this.raJumpSpecifyCount.Text = "指定错误运行次数";
            this.raJumpSpecifyCount.UseVisualStyleBackColor = true;
            this.raJumpSpecifyCount.Click += new System.EventHandler(this.raJumpSpecifyCount_Click);
            // 
            // raJumpIgnroErr
            // 
            this.raJumpIgnroErr.AutoSize = true;
            this.raJumpIgnroErr.Checked = true;
            this.raJumpIgnroErr.Location = new System.Drawing.Point(3, 3);
            this.raJumpIgnroErr.Name = "raJumpIgnroErr";
            this.raJumpIgnroErr.Size = new System.Drawing.Size(335, 16);
            this.raJumpIgnroErr.TabIndex = 0;
            this.raJumpIgnroErr.TabStop = true;
            this.raJumpIgnroErr.Text = "忽略错误一直运行至满足条件或超时跳转至下步骤";
            this.raJumpIgnroErr.UseVisualStyleBackColor = true;
            this.raJumpIgnroErr.Click += new System.EventHandler(this.raJumpIgnroErr_Click);
            // 
            // raJumpErrNextStep
            // 
            this.raJumpErrNextStep.AutoSize = true;
            this.raJumpErrNextStep.Location = new System.Drawing.Point(3, 28);
            this.raJumpErrNextStep.Name = "raJumpErrNextStep";
            this.raJumpErrNextStep.Size = new System.Drawing.Size(251, 16);
            this.raJumpErrNextStep.TabIndex = 1;
            this.raJumpErrNextStep.Text = "出错时跳到下一步骤，并计算出错次数";
            this.raJumpErrNextStep.UseVisualStyleBackColor = true;
            this.raJumpErrNextStep.Click += new System.EventHandler(this.raJumpErrNextStep_Click);
            // 
            // raJumpLoopInputElem
            // 
            this.raJumpLoopInputElem.AutoSize = true;
            this.raJumpLoopInputElem.Location = new System.Drawing.Point(223, 132);
            this.raJumpLoopInputElem.Name = "raJumpLoopInputElem";
            this.raJumpLoopInputElem.Size = new System.Drawing.Size(119, 16);
            this.raJumpLoopInputElem.TabIndex = 53;
            this.raJumpLoopInputElem.Text = "从输入表中循环取值";
            this.raJumpLoopInputElem.UseVisualStyleBackColor = true;
            this.raJumpLoopInputElem.Click += new System.EventHandler(this.raJumpLoopInputElem_Click);
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(197, 82);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(17, 12);
            this.label51.TabIndex = 52;
            this.label51.Text = "次";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(15, 109);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(179, 12);
            this.label53.TabIndex = 51;
            this.label53.Text = "循环由第二个步骤内的事件驱动";
            // 
            // txtStepJumpName
            // 
            this.txtStepJumpName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepJumpName.Location = new System.Drawing.Point(87, 9);
            this.txtStepJumpName.Name = "txtStepJumpName";
            this.txtStepJumpName.Size = new System.Drawing.Size(339, 21);
            this.txtStepJumpName.TabIndex = 43;
            this.txtStepJumpName.Text = "中文新词发现算法";
            this.txtStepJumpName.TextChanged += new System.EventHandler(this.txtStepJumpName_TextChanged);
            // 
            // butStepJump
            // 
            this.butStepJump.Enabled = false;
            this.butStepJump.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butStepJump.Image = ((System.Drawing.Image)(resources.GetObject("butStepJump.Image")));
            this.butStepJump.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butStepJump.Location = new System.Drawing.Point(425, 9);
            this.butStepJump.Name = "butStepJump";
            this.butStepJump.Size = new System.Drawing.Size(60, 21);
            this.butStepJump.TabIndex = 42;
            this.butStepJump.Text = "保存";
            this.butStepJump.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butStepJump.UseVisualStyleBackColor = true;
            this.butStepJump.Click += new System.EventHandler(this.butStepJump_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 239);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(401, 12);
            this.label19.TabIndex = 6;
            this.label19.Text = "任务步骤配置好后，请在\"启动配置\"里指定起始步骤和结束的步骤";
            // 
            // raJumpSelect
            // 
            this.raJumpSelect.AutoSize = true;
            this.raJumpSelect.Location = new System.Drawing.Point(348, 132);
            this.raJumpSelect.Name = "raJumpSelect";
            this.raJumpSelect.Size = new System.Drawing.Size(203, 16);
            this.raJumpSelect.TabIndex = 3;
            this.raJumpSelect.Text = "从下拉列表中循环选择，指定间隔";
            this.raJumpSelect.UseVisualStyleBackColor = true;
            this.raJumpSelect.Click += new System.EventHandler(this.raJumpSelect_Click);
            // 
            // raJumpInput
            // 
            this.raJumpInput.AutoSize = true;
            this.raJumpInput.Location = new System.Drawing.Point(148, 131);
            this.raJumpInput.Name = "raJumpInput";
            this.raJumpInput.Size = new System.Drawing.Size(59, 16);
            this.raJumpInput.TabIndex = 1;
            this.raJumpInput.Text = "输入框";
            this.raJumpInput.UseVisualStyleBackColor = true;
            this.raJumpInput.Click += new System.EventHandler(this.raJumpInput_Click);
            // 
            // raJumpClick
            // 
            this.raJumpClick.AutoSize = true;
            this.raJumpClick.Checked = true;
            this.raJumpClick.Location = new System.Drawing.Point(17, 131);
            this.raJumpClick.Name = "raJumpClick";
            this.raJumpClick.Size = new System.Drawing.Size(119, 16);
            this.raJumpClick.TabIndex = 0;
            this.raJumpClick.TabStop = true;
            this.raJumpClick.Text = "按一定的时间间隔";
            this.raJumpClick.UseVisualStyleBackColor = true;
            this.raJumpClick.Click += new System.EventHandler(this.raJumpClick_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Location = new System.Drawing.Point(5, 31);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(660, 8);
            this.groupBox7.TabIndex = 41;
            this.groupBox7.TabStop = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(15, 13);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(65, 12);
            this.label42.TabIndex = 40;
            this.label42.Text = "定位操作：";
            // 
            // udEndStep
            // 
            this.udEndStep.Location = new System.Drawing.Point(133, 77);
            this.udEndStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udEndStep.Name = "udEndStep";
            this.udEndStep.Size = new System.Drawing.Size(54, 21);
            this.udEndStep.TabIndex = 12;
            this.udEndStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udEndStep.ValueChanged += new System.EventHandler(this.udEndStep_ValueChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(74, 82);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 12);
            this.label17.TabIndex = 11;
            this.label17.Text = "到第几步";
            // 
            // udStartStep
            // 
            this.udStartStep.Location = new System.Drawing.Point(14, 77);
            this.udStartStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStartStep.Name = "udStartStep";
            this.udStartStep.Size = new System.Drawing.Size(54, 21);
            this.udStartStep.TabIndex = 10;
            this.udStartStep.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.udStartStep.ValueChanged += new System.EventHandler(this.udStartStep_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.raLoopStep);
            this.panel1.Controls.Add(this.raJumpStep);
            this.panel1.Location = new System.Drawing.Point(11, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(654, 21);
            this.panel1.TabIndex = 9;
            // 
            // raLoopStep
            // 
            this.raLoopStep.AutoSize = true;
            this.raLoopStep.Checked = true;
            this.raLoopStep.Location = new System.Drawing.Point(3, 0);
            this.raLoopStep.Name = "raLoopStep";
            this.raLoopStep.Size = new System.Drawing.Size(263, 16);
            this.raLoopStep.TabIndex = 1;
            this.raLoopStep.TabStop = true;
            this.raLoopStep.Text = "重复执行命令知道满足的某个条件停止";
            this.raLoopStep.UseVisualStyleBackColor = true;
            this.raLoopStep.Click += new System.EventHandler(this.raLoopStep_Click);
            // 
            // raJumpStep
            // 
            this.raJumpStep.AutoSize = true;
            this.raJumpStep.Location = new System.Drawing.Point(278, 0);
            this.raJumpStep.Name = "raJumpStep";
            this.raJumpStep.Size = new System.Drawing.Size(275, 16);
            this.raJumpStep.TabIndex = 8;
            this.raJumpStep.Text = "指定循环开始和结束的步骤依次执行";
            this.raJumpStep.UseVisualStyleBackColor = true;
            this.raJumpStep.Click += new System.EventHandler(this.raJumpStep_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.comJumpInputType);
            this.panel4.Controls.Add(this.label54);
            this.panel4.Controls.Add(this.butJumpSelectValue);
            this.panel4.Controls.Add(this.txtJumpElemValue);
            this.panel4.Controls.Add(this.label52);
            this.panel4.Controls.Add(this.butJumpSelectElem);
            this.panel4.Controls.Add(this.txtJumpElem);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Location = new System.Drawing.Point(7, 154);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(669, 82);
            this.panel4.TabIndex = 4;
            // 
            // comJumpInputType
            // 
            this.comJumpInputType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comJumpInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comJumpInputType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comJumpInputType.FormattingEnabled = true;
            this.comJumpInputType.Location = new System.Drawing.Point(48, 26);
            this.comJumpInputType.Name = "comJumpInputType";
            this.comJumpInputType.Size = new System.Drawing.Size(610, 20);
            this.comJumpInputType.TabIndex = 9;
            this.comJumpInputType.SelectedIndexChanged += new System.EventHandler(this.comJumpInputType_SelectedIndexChanged);
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(7, 29);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(41, 12);
            this.label54.TabIndex = 8;
            this.label54.Text = "类型：";
            // 
            // butJumpSelectValue
            // 
            this.butJumpSelectValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butJumpSelectValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butJumpSelectValue.Image = ((System.Drawing.Image)(resources.GetObject("butJumpSelectValue.Image")));
            this.butJumpSelectValue.Location = new System.Drawing.Point(632, 50);
            this.butJumpSelectValue.Name = "butJumpSelectValue";
            this.butJumpSelectValue.Size = new System.Drawing.Size(26, 21);
            this.butJumpSelectValue.TabIndex = 7;
            this.butJumpSelectValue.UseVisualStyleBackColor = true;
            this.butJumpSelectValue.Click += new System.EventHandler(this.butJumpSelectValue_Click);
            // 
            // txtJumpElemValue
            // 
            this.txtJumpElemValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJumpElemValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJumpElemValue.Location = new System.Drawing.Point(48, 50);
            this.txtJumpElemValue.Name = "txtJumpElemValue";
            this.txtJumpElemValue.Size = new System.Drawing.Size(587, 21);
            this.txtJumpElemValue.TabIndex = 6;
            this.txtJumpElemValue.TextChanged += new System.EventHandler(this.txtJumpElemValue_TextChanged);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(8, 54);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(29, 12);
            this.label52.TabIndex = 5;
            this.label52.Text = "取值";
            // 
            // butJumpSelectElem
            // 
            this.butJumpSelectElem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butJumpSelectElem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butJumpSelectElem.Image = ((System.Drawing.Image)(resources.GetObject("butJumpSelectElem.Image")));
            this.butJumpSelectElem.Location = new System.Drawing.Point(632, 0);
            this.butJumpSelectElem.Name = "butJumpSelectElem";
            this.butJumpSelectElem.Size = new System.Drawing.Size(26, 21);
            this.butJumpSelectElem.TabIndex = 4;
            this.butJumpSelectElem.UseVisualStyleBackColor = true;
            this.butJumpSelectElem.Click += new System.EventHandler(this.butJumpSelectElem_Click);
            // 
            // txtJumpElem
            // 
            this.txtJumpElem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJumpElem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtJumpElem.Location = new System.Drawing.Point(48, 0);
            this.txtJumpElem.Name = "txtJumpElem";
            this.txtJumpElem.Size = new System.Drawing.Size(587, 21);
            this.txtJumpElem.TabIndex = 3;
            this.txtJumpElem.TextChanged += new System.EventHandler(this.txtJumpElem_TextChanged);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(7, 3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 12);
            this.label18.TabIndex = 0;
            this.label18.Text = "元素：";
            // 
            // SaveDB
            // 
            this.SaveDB.BackColor = System.Drawing.SystemColors.Control;
            this.SaveDB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SaveDB.Controls.Add(this.txtSaveDBName);
            this.SaveDB.Controls.Add(this.butSaveDB);
            this.SaveDB.Controls.Add(this.groupBox8);
            this.SaveDB.Controls.Add(this.label43);
            this.SaveDB.Controls.Add(this.raSavePlugin);
            this.SaveDB.Controls.Add(this.raSaveDB);
            this.SaveDB.Controls.Add(this.raSaveFile);
            this.SaveDB.Controls.Add(this.panelSaveFile);
            this.SaveDB.Controls.Add(this.panelSavePlugin);
            this.SaveDB.Controls.Add(this.panelSaveDB);
            this.SaveDB.ImageKey = "(无)";
            this.SaveDB.Location = new System.Drawing.Point(4, 24);
            this.SaveDB.Name = "SaveDB";
            this.SaveDB.Size = new System.Drawing.Size(672, 374);
            this.SaveDB.TabIndex = 8;
            this.SaveDB.Text = "导出数据";
            // 
            // txtSaveDBName
            // 
            this.txtSaveDBName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSaveDBName.Location = new System.Drawing.Point(87, 9);
            this.txtSaveDBName.Name = "txtSaveDBName";
            this.txtSaveDBName.Size = new System.Drawing.Size(339, 21);
            this.txtSaveDBName.TabIndex = 47;
            this.txtSaveDBName.Text = "中文新词发现算法";
            this.txtSaveDBName.TextChanged += new System.EventHandler(this.txtSaveDBName_TextChanged);
            // 
            // butSaveDB
            // 
            this.butSaveDB.Enabled = false;
            this.butSaveDB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSaveDB.Image = ((System.Drawing.Image)(resources.GetObject("butSaveDB.Image")));
            this.butSaveDB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butSaveDB.Location = new System.Drawing.Point(425, 9);
            this.butSaveDB.Name = "butSaveDB";
            this.butSaveDB.Size = new System.Drawing.Size(60, 21);
            this.butSaveDB.TabIndex = 46;
            this.butSaveDB.Text = "保存";
            this.butSaveDB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butSaveDB.UseVisualStyleBackColor = true;
            this.butSaveDB.Click += new System.EventHandler(this.butSaveDB_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Location = new System.Drawing.Point(5, 31);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(735, 8);
            this.groupBox8.TabIndex = 45;
            this.groupBox8.TabStop = false;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(15, 13);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(65, 12);
            this.label43.TabIndex = 44;
            this.label43.Text = "定位操作：";
            // 
            // raSavePlugin
            // 
            this.raSavePlugin.AutoSize = true;
            this.raSavePlugin.Location = new System.Drawing.Point(179, 45);
            this.raSavePlugin.Name = "raSavePlugin";
            this.raSavePlugin.Size = new System.Drawing.Size(119, 16);
            this.raSavePlugin.TabIndex = 4;
            this.raSavePlugin.TabStop = true;
            this.raSavePlugin.Text = "调用插件导出数据";
            this.raSavePlugin.UseVisualStyleBackColor = true;
            this.raSavePlugin.Visible = false;
            this.raSavePlugin.Click += new System.EventHandler(this.raSavePlugin_Click);
            // 
            // raSaveDB
            // 
            this.raSaveDB.AutoSize = true;
            this.raSaveDB.Location = new System.Drawing.Point(94, 45);
            this.raSaveDB.Name = "raSaveDB";
            this.raSaveDB.Size = new System.Drawing.Size(83, 16);
            this.raSaveDB.TabIndex = 1;
            this.raSaveDB.Text = "保存到数据库";
            this.raSaveDB.UseVisualStyleBackColor = true;
            this.raSaveDB.Click += new System.EventHandler(this.raSaveDB_Click);
            // 
            // raSaveFile
            // 
            this.raSaveFile.AutoSize = true;
            this.raSaveFile.Checked = true;
            this.raSaveFile.Location = new System.Drawing.Point(17, 45);
            this.raSaveFile.Name = "raSaveFile";
            this.raSaveFile.Size = new System.Drawing.Size(71, 16);
            this.raSaveFile.TabIndex = 0;
            this.raSaveFile.TabStop = true;
            this.raSaveFile.Text = "保存到文件";
            this.raSaveFile.UseVisualStyleBackColor = true;
            this.raSaveFile.Click += new System.EventHandler(this.raSaveFile_Click);
            // 
            // panelSaveFile
            // 
            this.panelSaveFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSaveFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSaveFile.Controls.Add(this.checkBox1);
            this.panelSaveFile.Controls.Add(this.cmdInsertFileDate);
            this.panelSaveFile.Controls.Add(this.txtFileName);
            this.panelSaveFile.Controls.Add(this.cmdBrowser);
            this.panelSaveFile.Controls.Add(this.label23);
            this.panelSaveFile.Controls.Add(this.raSaveWord);
            this.panelSaveFile.Controls.Add(this.raSaveCSV);
            this.panelSaveFile.Controls.Add(this.raSaveExcel);
            this.panelSaveFile.Controls.Add(this.raSaveTxt);
            this.panelSaveFile.Location = new System.Drawing.Point(7, 66);
            this.panelSaveFile.Name = "panelSaveFile";
            this.panelSaveFile.Size = new System.Drawing.Size(729, 147);
            this.panelSaveFile.TabIndex = 2;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(66, 63);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(276, 16);
            this.checkBox1.TabIndex = 33;
            this.checkBox1.Text = "将任务运行次数作为文件名称中计数器的起始值";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // cmdInsertFileDate
            // 
            this.cmdInsertFileDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdInsertFileDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdInsertFileDate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdInsertFileDate.Location = new System.Drawing.Point(493, 31);
            this.cmdInsertFileDate.Name = "cmdInsertFileDate";
            this.cmdInsertFileDate.Size = new System.Drawing.Size(90, 21);
            this.cmdInsertFileDate.TabIndex = 32;
            this.cmdInsertFileDate.Text = "插入日期时间";
            this.cmdInsertFileDate.UseVisualStyleBackColor = true;
            this.cmdInsertFileDate.Click += new System.EventHandler(this.cmdInsertFileDate_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.Location = new System.Drawing.Point(66, 31);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(430, 21);
            this.txtFileName.TabIndex = 29;
            this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
            // 
            // cmdBrowser
            // 
            this.cmdBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdBrowser.Image = ((System.Drawing.Image)(resources.GetObject("cmdBrowser.Image")));
            this.cmdBrowser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBrowser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdBrowser.Location = new System.Drawing.Point(582, 31);
            this.cmdBrowser.Name = "cmdBrowser";
            this.cmdBrowser.Size = new System.Drawing.Size(73, 21);
            this.cmdBrowser.TabIndex = 30;
            this.cmdBrowser.Text = "浏览...";
        }
    }
}

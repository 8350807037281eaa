namespace pelriVan
{
    partial class frmTask
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTask));
            this.txtGetRegex.Multiline = true;
            this.txtGetRegex.Name = "txtGetRegex";
            this.txtGetRegex.Size = new System.Drawing.Size(380, 38);
            this.txtGetRegex.TabIndex = 9;
            this.txtGetRegex.TextChanged += new System.EventHandler(this.txtGetRegex_TextChanged);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(17, 199);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(77, 12);
            this.label39.TabIndex = 8;
            this.label39.Text = "过滤正则表达式";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(17, 175);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(185, 12);
            this.label38.TabIndex = 7;
            this.label38.Text = "匹配全部，设置过滤正则表达式";
            // 
            // txtGetEnd
            // 
            this.txtGetEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGetEnd.Location = new System.Drawing.Point(88, 115);
            this.txtGetEnd.Multiline = true;
            this.txtGetEnd.Name = "txtGetEnd";
            this.txtGetEnd.Size = new System.Drawing.Size(380, 48);
            this.txtGetEnd.TabIndex = 6;
            this.txtGetEnd.TextChanged += new System.EventHandler(this.txtGetEnd_TextChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(17, 117);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(65, 12);
            this.label37.TabIndex = 5;
            this.label37.Text = "终止截取：";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(17, 37);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(185, 12);
            this.label36.TabIndex = 4;
            this.label36.Text = "匹配全部，设置过滤正则表达式";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(17, 65);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(65, 12);
            this.label35.TabIndex = 3;
            this.label35.Text = "开始截取：";
            // 
            // txtGetStart
            // 
            this.txtGetStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGetStart.Location = new System.Drawing.Point(88, 61);
            this.txtGetStart.Multiline = true;
            this.txtGetStart.Name = "txtGetStart";
            this.txtGetStart.Size = new System.Drawing.Size(380, 48);
            this.txtGetStart.TabIndex = 2;
            this.txtGetStart.TextChanged += new System.EventHandler(this.txtGetStart_TextChanged);
            // 
            // txtIncludeUrl
            // 
            this.txtIncludeUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIncludeUrl.Location = new System.Drawing.Point(184, 7);
            this.txtIncludeUrl.Name = "txtIncludeUrl";
            this.txtIncludeUrl.Size = new System.Drawing.Size(284, 21);
            this.txtIncludeUrl.TabIndex = 1;
            this.txtIncludeUrl.TextChanged += new System.EventHandler(this.txtIncludeUrl_TextChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(17, 12);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(161, 12);
            this.label34.TabIndex = 0;
            this.label34.Text = "要匹配的URL的特征正则表达式";
            // 
            // panelCustomUrl
            // 
            this.panelCustomUrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCustomUrl.Controls.Add(this.button2);
            this.panelCustomUrl.Controls.Add(this.listUrls);
            this.panelCustomUrl.Controls.Add(this.label32);
            this.panelCustomUrl.Location = new System.Drawing.Point(6, 97);
            this.panelCustomUrl.Name = "panelCustomUrl";
            this.panelCustomUrl.Size = new System.Drawing.Size(666, 232);
            this.panelCustomUrl.TabIndex = 19;
            this.panelCustomUrl.Visible = false;
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Image = ((System.Drawing.Image)(resources.GetObject("button2.Image")));
            this.button2.Location = new System.Drawing.Point(636, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(26, 21);
            this.button2.TabIndex = 3;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // listUrls
            // 
            this.listUrls.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listUrls.FormattingEnabled = true;
            this.listUrls.ItemHeight = 12;
            this.listUrls.Location = new System.Drawing.Point(70, 3);
            this.listUrls.Name = "listUrls";
            this.listUrls.Size = new System.Drawing.Size(567, 196);
            this.listUrls.TabIndex = 2;
            this.listUrls.SelectedIndexChanged += new System.EventHandler(this.listUrls_SelectedIndexChanged);
            this.listUrls.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listUrls_KeyDown);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(9, 9);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(47, 12);
            this.label32.TabIndex = 1;
            this.label32.Text = "要处理：";
            // 
            // panelOneUrl
            // 
            this.panelOneUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOneUrl.Controls.Add(this.butNurlRule);
            this.panelOneUrl.Controls.Add(this.txtNUrlRule);
            this.panelOneUrl.Controls.Add(this.label3);
            this.panelOneUrl.Location = new System.Drawing.Point(6, 97);
            this.panelOneUrl.Name = "panelOneUrl";
            this.panelOneUrl.Size = new System.Drawing.Size(666, 234);
            this.panelOneUrl.TabIndex = 3;
            // 
            // butNurlRule
            // 
            this.butNurlRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butNurlRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butNurlRule.Image = ((System.Drawing.Image)(resources.GetObject("butNurlRule.Image")));
            this.butNurlRule.Location = new System.Drawing.Point(635, 3);
            this.butNurlRule.Name = "butNurlRule";
            this.butNurlRule.Size = new System.Drawing.Size(26, 21);
            this.butNurlRule.TabIndex = 2;
            this.butNurlRule.UseVisualStyleBackColor = true;
            this.butNurlRule.Click += new System.EventHandler(this.butNurlRule_Click);
            // 
            // txtNUrlRule
            // 
            this.txtNUrlRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNUrlRule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNUrlRule.Location = new System.Drawing.Point(70, 3);
            this.txtNUrlRule.Name = "txtNUrlRule";
            this.txtNUrlRule.Size = new System.Drawing.Size(567, 21);
            this.txtNUrlRule.TabIndex = 1;
            this.txtNUrlRule.TextChanged += new System.EventHandler(this.txtNUrlRule_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "要处理：";
            // 
            // Login
            // 
            this.Login.BackColor = System.Drawing.SystemColors.Control;
            this.Login.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Login.Controls.Add(this.panelFLogin);
            this.Login.Controls.Add(this.txtLoginName);
            this.Login.Controls.Add(this.butLoginSave);
            this.Login.Controls.Add(this.groupBox4);
            this.Login.Controls.Add(this.label33);
            this.Login.ImageIndex = 1;
            this.Login.Location = new System.Drawing.Point(4, 24);
            this.Login.Name = "Login";
            this.Login.Size = new System.Drawing.Size(672, 374);
            this.Login.TabIndex = 2;
            this.Login.Text = "高级模拟登录设置";
            // 
            // panelFLogin
            // 
            this.panelFLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFLogin.Controls.Add(this.panelLogin);
            this.panelFLogin.Controls.Add(this.ScrollLogin);
            this.panelFLogin.Location = new System.Drawing.Point(5, 41);
            this.panelFLogin.Name = "panelFLogin";
            this.panelFLogin.Size = new System.Drawing.Size(666, 321);
            this.panelFLogin.TabIndex = 39;
            // 
            // panelLogin
            // 
            this.panelLogin.Controls.Add(this.label47);
            this.panelLogin.Controls.Add(this.butSelectVCodeImgXPath);
            this.panelLogin.Controls.Add(this.txtUserXPath);
            this.panelLogin.Controls.Add(this.txtVCodeImg);
            this.panelLogin.Controls.Add(this.butSelectUserXPath);
            this.panelLogin.Controls.Add(this.label57);
            this.panelLogin.Controls.Add(this.label8);
            this.panelLogin.Controls.Add(this.txtLoginUrl);
            this.panelLogin.Controls.Add(this.txtUser);
            this.panelLogin.Controls.Add(this.label10);
            this.panelLogin.Controls.Add(this.txtPwdXPath);
            this.panelLogin.Controls.Add(this.butSelectPwdXPath);
            this.panelLogin.Controls.Add(this.label9);
            this.panelLogin.Controls.Add(this.txtPwd);
            this.panelLogin.Controls.Add(this.butSelectLoginXPath);
            this.panelLogin.Controls.Add(this.raNoneVCode);
            this.panelLogin.Controls.Add(this.txtLoginedUrl);
            this.panelLogin.Controls.Add(this.raCustomVCode);
            this.panelLogin.Controls.Add(this.label11);
            this.panelLogin.Controls.Add(this.raPluginVCode);
            this.panelLogin.Controls.Add(this.butSelectClickVCodeXPath);
            this.panelLogin.Controls.Add(this.txtLoginButXpath);
            this.panelLogin.Controls.Add(this.txtVCodeXPath);
            this.panelLogin.Controls.Add(this.txtClickGetVCode);
            this.panelLogin.Controls.Add(this.butSelectVCodeXPath);
            this.panelLogin.Controls.Add(this.isClickVCode);
            this.panelLogin.Controls.Add(this.label14);
            this.panelLogin.Controls.Add(this.label12);
            this.panelLogin.Controls.Add(this.label7);
            this.panelLogin.Location = new System.Drawing.Point(3, 3);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(636, 298);
            this.panelLogin.TabIndex = 38;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(5, 11);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(65, 12);
            this.label47.TabIndex = 32;
            this.label47.Text = "登录URL：";
            // 
            // butSelectVCodeImgXPath
            // 
            this.butSelectVCodeImgXPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSelectVCodeImgXPath.Enabled = false;
            this.butSelectVCodeImgXPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSelectVCodeImgXPath.Image = ((System.Drawing.Image)(resources.GetObject("butSelectVCodeImgXPath.Image")));
            this.butSelectVCodeImgXPath.Location = new System.Drawing.Point(579, 187);
            this.butSelectVCodeImgXPath.Name = "butSelectVCodeImgXPath";
            this.butSelectVCodeImgXPath.Size = new System.Drawing.Size(26, 21);
            this.butSelectVCodeImgXPath.TabIndex = 36;
            this.butSelectVCodeImgXPath.UseVisualStyleBackColor = true;
            this.butSelectVCodeImgXPath.Click += new System.EventHandler(this.butSelectVCodeImgXPath_Click);
            // 
            // txtUserXPath
            // 
            this.txtUserXPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUserXPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserXPath.Location = new System.Drawing.Point(83, 33);
            this.txtUserXPath.Name = "txtUserXPath";
            this.txtUserXPath.Size = new System.Drawing.Size(498, 21);
            this.txtUserXPath.TabIndex = 3;
            this.txtUserXPath.TextChanged += new System.EventHandler(this.txtUserXPath_TextChanged);
            // 
            // txtVCodeImg
            // 
            this.txtVCodeImg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVCodeImg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVCodeImg.Enabled = false;
            this.txtVCodeImg.Location = new System.Drawing.Point(83, 187);
            this.txtVCodeImg.Name = "txtVCodeImg";
            this.txtVCodeImg.Size = new System.Drawing.Size(498, 21);
            this.txtVCodeImg.TabIndex = 35;
            this.txtVCodeImg.TextChanged += new System.EventHandler(this.txtVCodeImg_TextChanged);
            // 
            // butSelectUserXPath
            // 
            this.butSelectUserXPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSelectUserXPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSelectUserXPath.Image = ((System.Drawing.Image)(resources.GetObject("butSelectUserXPath.Image")));
            this.butSelectUserXPath.Location = new System.Drawing.Point(579, 33);
            this.butSelectUserXPath.Name = "butSelectUserXPath";
            this.butSelectUserXPath.Size = new System.Drawing.Size(26, 21);
            this.butSelectUserXPath.TabIndex = 4;
            this.butSelectUserXPath.UseVisualStyleBackColor = true;
            this.butSelectUserXPath.Click += new System.EventHandler(this.butSelectUserXPath_Click);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(2, 191);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(77, 12);
            this.label57.TabIndex = 34;
            this.label57.Text = "验证码图片 ：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 62);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 5;
            this.label8.Text = "用户名：";
            // 
            // txtLoginUrl
            // 
            this.txtLoginUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoginUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginUrl.Location = new System.Drawing.Point(83, 6);
            this.txtLoginUrl.Name = "txtLoginUrl";
            this.txtLoginUrl.Size = new System.Drawing.Size(520, 21);
            this.txtLoginUrl.TabIndex = 33;
            this.txtLoginUrl.TextChanged += new System.EventHandler(this.txtLoginUrl_TextChanged);
            // 
            // txtUser
            // 
            this.txtUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUser.Location = new System.Drawing.Point(83, 60);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(522, 21);
            this.txtUser.TabIndex = 6;
            this.txtUser.TextChanged += new System.EventHandler(this.txtUser_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(2, 90);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(71, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "密码输入框 ：";
            // 
            // txtPwdXPath
            // 
            this.txtPwdXPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPwdXPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwdXPath.Location = new System.Drawing.Point(83, 87);
            this.txtPwdXPath.Name = "txtPwdXPath";
            this.txtPwdXPath.Size = new System.Drawing.Size(498, 21);
            this.txtPwdXPath.TabIndex = 8;
            this.txtPwdXPath.TextChanged += new System.EventHandler(this.txtPwdXPath_TextChanged);
            // 
            // butSelectPwdXPath
            // 
            this.butSelectPwdXPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSelectPwdXPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSelectPwdXPath.Image = ((System.Drawing.Image)(resources.GetObject("butSelectPwdXPath.Image")));
            this.butSelectPwdXPath.Location = new System.Drawing.Point(579, 87);
            this.butSelectPwdXPath.Name = "butSelectPwdXPath";
            this.butSelectPwdXPath.Size = new System.Drawing.Size(26, 21);
            this.butSelectPwdXPath.TabIndex = 9;
            this.butSelectPwdXPath.UseVisualStyleBackColor = true;
            this.butSelectPwdXPath.Click += new System.EventHandler(this.butSelectPwdXPath_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(2, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 10;
            this.label9.Text = "密码：";
            // 
            // txtPwd
            // 
            this.txtPwd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwd.Location = new System.Drawing.Point(83, 114);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Size = new System.Drawing.Size(522, 21);
            this.txtPwd.TabIndex = 11;
            this.txtPwd.TextChanged += new System.EventHandler(this.txtPwd_TextChanged);
            // 
            // butSelectLoginXPath
            // 
            this.butSelectLoginXPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSelectLoginXPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSelectLoginXPath.Image = ((System.Drawing.Image)(resources.GetObject("butSelectLoginXPath.Image")));
            this.butSelectLoginXPath.Location = new System.Drawing.Point(579, 240);
            this.butSelectLoginXPath.Name = "butSelectLoginXPath";
            this.butSelectLoginXPath.Size = new System.Drawing.Size(26, 21);
            this.butSelectLoginXPath.TabIndex = 27;
            this.butSelectLoginXPath.UseVisualStyleBackColor = true;
            this.butSelectLoginXPath.Click += new System.EventHandler(this.butSelectLoginXPath_Click);
            // 
            // raNoneVCode
            // 
            this.raNoneVCode.AutoSize = true;
            this.raNoneVCode.Checked = true;
            this.raNoneVCode.Location = new System.Drawing.Point(83, 141);
            this.raNoneVCode.Name = "raNoneVCode";
            this.raNoneVCode.Size = new System.Drawing.Size(71, 16);
            this.raNoneVCode.TabIndex = 12;
            this.raNoneVCode.TabStop = true;
            this.raNoneVCode.Text = "无验证码";
            this.raNoneVCode.UseVisualStyleBackColor = true;
            this.raNoneVCode.CheckedChanged += new System.EventHandler(this.raNoneVCode_CheckedChanged);
            this.raNoneVCode.Click += new System.EventHandler(this.raNoneVCode_Click);
            // 
            // txtLoginedUrl
            // 
            this.txtLoginedUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoginedUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginedUrl.Location = new System.Drawing.Point(83, 268);
            this.txtLoginedUrl.Name = "txtLoginedUrl";
            this.txtLoginedUrl.Size = new System.Drawing.Size(522, 21);
            this.txtLoginedUrl.TabIndex = 26;
            this.txtLoginedUrl.TextChanged += new System.EventHandler(this.txtLoginedUrl_TextChanged);
            // 
            // raCustomVCode
            // 
            this.raCustomVCode.AutoSize = true;
            this.raCustomVCode.Location = new System.Drawing.Point(160, 141);
            this.raCustomVCode.Name = "raCustomVCode";
            this.raCustomVCode.Size = new System.Drawing.Size(107, 16);
            this.raCustomVCode.TabIndex = 13;
            this.raCustomVCode.Text = "自定义验证码";
            this.raCustomVCode.UseVisualStyleBackColor = true;
            this.raCustomVCode.Click += new System.EventHandler(this.raCustomVCode_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(2, 272);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 25;
            this.label11.Text = "成功登录后URL";
            // 
            // raPluginVCode
            // 
            this.raPluginVCode.AutoSize = true;
            this.raPluginVCode.Enabled = false;
            this.raPluginVCode.Location = new System.Drawing.Point(273, 143);
            this.raPluginVCode.Name = "raPluginVCode";
            this.raPluginVCode.Size = new System.Drawing.Size(155, 16);
            this.raPluginVCode.TabIndex = 14;
            this.raPluginVCode.Text = "使用插件（处理中。。）";
            this.raPluginVCode.UseVisualStyleBackColor = true;
            this.raPluginVCode.Click += new System.EventHandler(this.raPluginVCode_Click);
            // 
            // butSelectClickVCodeXPath
            // 
            this.butSelectClickVCodeXPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSelectClickVCodeXPath.Enabled = false;
            this.butSelectClickVCodeXPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSelectClickVCodeXPath.Image = ((System.Drawing.Image)(resources.GetObject("butSelectClickVCodeXPath.Image")));
            this.butSelectClickVCodeXPath.Location = new System.Drawing.Point(579, 162);
            this.butSelectClickVCodeXPath.Name = "butSelectClickVCodeXPath";
            this.butSelectClickVCodeXPath.Size = new System.Drawing.Size(26, 21);
            this.butSelectClickVCodeXPath.TabIndex = 24;
            this.butSelectClickVCodeXPath.UseVisualStyleBackColor = true;
            this.butSelectClickVCodeXPath.Click += new System.EventHandler(this.butSelectClickVCodeXPath_Click);
            // 
            // txtLoginButXpath
            // 
            this.txtLoginButXpath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLoginButXpath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginButXpath.Location = new System.Drawing.Point(83, 240);
            this.txtLoginButXpath.Name = "txtLoginButXpath";
            this.txtLoginButXpath.Size = new System.Drawing.Size(498, 21);
            this.txtLoginButXpath.TabIndex = 23;
            this.txtLoginButXpath.TextChanged += new System.EventHandler(this.txtLoginButXpath_TextChanged);
            // 
            // txtVCodeXPath
            // 
            this.txtVCodeXPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVCodeXPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVCodeXPath.Enabled = false;
            this.txtVCodeXPath.Location = new System.Drawing.Point(83, 212);
            this.txtVCodeXPath.Name = "txtVCodeXPath";
            this.txtVCodeXPath.Size = new System.Drawing.Size(498, 21);
            this.txtVCodeXPath.TabIndex = 16;
            this.txtVCodeXPath.TextChanged += new System.EventHandler(this.txtVCodeXPath_TextChanged);
            // 
            // txtClickGetVCode
            // 
            this.txtClickGetVCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtClickGetVCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClickGetVCode.Enabled = false;
            this.txtClickGetVCode.Location = new System.Drawing.Point(193, 162);
            this.txtClickGetVCode.Name = "txtClickGetVCode";
            this.txtClickGetVCode.Size = new System.Drawing.Size(388, 21);
            this.txtClickGetVCode.TabIndex = 22;
            this.txtClickGetVCode.TextChanged += new System.EventHandler(this.txtClickGetVCode_TextChanged);
            // 
            // butSelectVCodeXPath
            // 
            this.butSelectVCodeXPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butSelectVCodeXPath.Enabled = false;
            this.butSelectVCodeXPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butSelectVCodeXPath.Image = ((System.Drawing.Image)(resources.GetObject("butSelectVCodeXPath.Image")));
            this.butSelectVCodeXPath.Location = new System.Drawing.Point(579, 212);
            this.butSelectVCodeXPath.Name = "butSelectVCodeXPath";
            this.butSelectVCodeXPath.Size = new System.Drawing.Size(26, 21);
            this.butSelectVCodeXPath.TabIndex = 17;
            this.butSelectVCodeXPath.UseVisualStyleBackColor = true;
            this.butSelectVCodeXPath.Click += new System.EventHandler(this.butSelectVCodeXPath_Click);
            // 
            // isClickVCode
            // 
            this.isClickVCode.AutoSize = true;
            this.isClickVCode.Enabled = false;
            this.isClickVCode.Location = new System.Drawing.Point(83, 164);
            this.isClickVCode.Name = "isClickVCode";
            this.isClickVCode.Size = new System.Drawing.Size(108, 16);
            this.isClickVCode.TabIndex = 21;
            this.isClickVCode.Text = "点击按钮刷新 ：";
            this.isClickVCode.UseVisualStyleBackColor = true;
            this.isClickVCode.CheckedChanged += new System.EventHandler(this.isClickVCode_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(2, 244);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(65, 12);
            this.label14.TabIndex = 20;
            this.label14.Text = "登录按钮：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(2, 215);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 12);
            this.label12.TabIndex = 15;
            this.label12.Text = "验证码输入框：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 36);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "用户名输入框：";
            // 
            // ScrollLogin
            // 
            this.ScrollLogin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ScrollLogin.Location = new System.Drawing.Point(647, 3);
            this.ScrollLogin.Name = "ScrollLogin";
            this.ScrollLogin.Size = new System.Drawing.Size(16, 318);
            this.ScrollLogin.TabIndex = 37;
            this.ScrollLogin.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollLogin_Scroll);
            // 
            // txtLoginName
            // 
            this.txtLoginName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLoginName.Location = new System.Drawing.Point(93, 9);
            this.txtLoginName.Name = "txtLoginName";
            this.txtLoginName.Size = new System.Drawing.Size(339, 21);
            this.txtLoginName.TabIndex = 31;
            this.txtLoginName.Text = "模拟登录设置名";
            this.txtLoginName.TextChanged += new System.EventHandler(this.txtLoginName_TextChanged);
            // 
            // butLoginSave
            // 
            this.butLoginSave.Enabled = false;
            this.butLoginSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butLoginSave.Image = ((System.Drawing.Image)(resources.GetObject("butLoginSave.Image")));
            this.butLoginSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butLoginSave.Location = new System.Drawing.Point(431, 9);
            this.butLoginSave.Name = "butLoginSave";
            this.butLoginSave.Size = new System.Drawing.Size(60, 21);
            this.butLoginSave.TabIndex = 30;
            this.butLoginSave.Text = "保存";
            this.butLoginSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butLoginSave.UseVisualStyleBackColor = true;
            this.butLoginSave.Click += new System.EventHandler(this.butLoginSave_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Location = new System.Drawing.Point(5, 31);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(727, 8);
            this.groupBox4.TabIndex = 29;
            this.groupBox4.TabStop = false;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 13);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(65, 12);
            this.label33.TabIndex = 28;
            this.label33.Text = "设置名称：";
            // 
            // GetData
            // 
            this.GetData.BackColor = System.Drawing.SystemColors.Control;
            this.GetData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GetData.Controls.Add(this.splitContainer3);
            this.GetData.Controls.Add(this.txtGetDataName);
            this.GetData.Controls.Add(this.butGetDataSave);
            this.GetData.Controls.Add(this.groupBox5);
            this.GetData.Controls.Add(this.label40);
            this.GetData.ImageIndex = 3;
            this.GetData.Location = new System.Drawing.Point(4, 24);
            this.GetData.Name = "GetData";
            this.GetData.Size = new System.Drawing.Size(672, 374);
            this.GetData.TabIndex = 3;
            this.GetData.Text = "高级数据采集设置";
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.Location = new System.Drawing.Point(5, 44);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.listGData);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.cmdEditGData);
            this.splitContainer3.Panel2.Controls.Add(this.panelFGetData);
            this.splitContainer3.Panel2.Controls.Add(this.ScrollGetData);
            this.splitContainer3.Panel2.Controls.Add(this.cmdDelGData);
            this.splitContainer3.Panel2.Controls.Add(this.cmdAddGData);
            this.splitContainer3.Size = new System.Drawing.Size(662, 321);
            this.splitContainer3.SplitterDistance = 220;
            this.splitContainer3.TabIndex = 38;
            // 
            // listGData
            // 
            this.listGData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.listGData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listGData.FullRowSelect = true;
            this.listGData.HideSelection = false;
            this.listGData.Location = new System.Drawing.Point(0, 0);
            this.listGData.MultiSelect = false;
            this.listGData.Name = "listGData";
            this.listGData.Size = new System.Drawing.Size(220, 321);
            this.listGData.TabIndex = 0;
            this.listGData.UseCompatibleStateImageBehavior = false;
            this.listGData.View = System.Windows.Forms.View.Details;
            this.listGData.Click += new System.EventHandler(this.listGData_Click);
            this.listGData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listGData_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "顺序";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "采集类型";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "采集匹配项";
            this.columnHeader2.Width = 146;
            // 
            // cmdEditGData
            // 
            this.cmdEditGData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdEditGData.Enabled = false;
            this.cmdEditGData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEditGData.Image = ((System.Drawing.Image)(resources.GetObject("cmdEditGData.Image")));
            this.cmdEditGData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdEditGData.Location = new System.Drawing.Point(92, 295);
            this.cmdEditGData.Name = "cmdEditGData";
            this.cmdEditGData.Size = new System.Drawing.Size(83, 23);
            this.cmdEditGData.TabIndex = 38;
            this.cmdEditGData.Text = "修改";
            this.cmdEditGData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdEditGData.UseVisualStyleBackColor = true;
            this.cmdEditGData.Click += new System.EventHandler(this.cmdEditGData_Click);
            // 
            // panelFGetData
            // 
            this.panelFGetData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFGetData.Controls.Add(this.panelGetData);
            this.panelFGetData.Location = new System.Drawing.Point(3, 7);
            this.panelFGetData.Name = "panelFGetData";
            this.panelFGetData.Size = new System.Drawing.Size(410, 280);
            this.panelFGetData.TabIndex = 37;
            // 
            // panelGetData
            // 
            this.panelGetData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelGetData.Controls.Add(this.panel6);
            this.panelGetData.Controls.Add(this.isGatherList);
            this.panelGetData.Controls.Add(this.panel3);
            this.panelGetData.Controls.Add(this.txtGName);
            this.panelGetData.Controls.Add(this.label4);
            this.panelGetData.Controls.Add(this.raRegex);
            this.panelGetData.Controls.Add(this.raXPath);
            this.panelGetData.Controls.Add(this.raRule);
            this.panelGetData.Controls.Add(this.panelNormal);
            this.panelGetData.Controls.Add(this.panelXPath);
            this.panelGetData.Controls.Add(this.panelRegex);
            this.panelGetData.Location = new System.Drawing.Point(3, 3);
            this.panelGetData.Name = "panelGetData";
            this.panelGetData.Size = new System.Drawing.Size(392, 206);
            this.panelGetData.TabIndex = 36;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.raGather);
            this.panel6.Controls.Add(this.raGatherTable);
            this.panel6.Location = new System.Drawing.Point(2, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(383, 21);
            this.panel6.TabIndex = 16;
            // 
            // raGather
            // 
            this.raGather.AutoSize = true;
            this.raGather.Checked = true;
            this.raGather.Location = new System.Drawing.Point(1, 3);
            this.raGather.Name = "raGather";
            this.raGather.Size = new System.Drawing.Size(71, 16);
            this.raGather.TabIndex = 14;
            this.raGather.TabStop = true;
            this.raGather.Text = "数据列";
            this.raGather.UseVisualStyleBackColor = true;
            this.raGather.Click += new System.EventHandler(this.raGather_Click);
            // 
            // raGatherTable
            // 
            this.raGatherTable.AutoSize = true;
            this.raGatherTable.Location = new System.Drawing.Point(78, 3);
            this.raGatherTable.Name = "raGatherTable";
            this.raGatherTable.Size = new System.Drawing.Size(143, 16);
            this.raGatherTable.TabIndex = 15;
            this.raGatherTable.Text = "数据表格（支持导出）";
            this.raGatherTable.UseVisualStyleBackColor = true;
            this.raGatherTable.Click += new System.EventHandler(this.raGatherTable_Click);
            // 
            // isGatherList
            // 
            this.isGatherList.AutoSize = true;
            this.isGatherList.Location = new System.Drawing.Point(3, 27);
            this.isGatherList.Name = "isGatherList";
            this.isGatherList.Size = new System.Drawing.Size(384, 16);
            this.isGatherList.TabIndex = 11;
            this.isGatherList.Text = "多个列表按行顺序获取数据（如：表格数据，多个数据表顺序输出）";
            this.isGatherList.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.raGTextAndImg);
            this.panel3.Controls.Add(this.raDownloadData);
            this.panel3.Controls.Add(this.raGTextData);
            this.panel3.Location = new System.Drawing.Point(2, 46);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(383, 24);
            this.panel3.TabIndex = 10;
            // 
            // raGTextAndImg
            // 
            this.raGTextAndImg.AutoSize = true;
            this.raGTextAndImg.Location = new System.Drawing.Point(78, 2);
            this.raGTextAndImg.Name = "raGTextAndImg";
            this.raGTextAndImg.Size = new System.Drawing.Size(107, 16);
            this.raGTextAndImg.TabIndex = 2;
            this.raGTextAndImg.Text = "文本和图片数据";
            this.raGTextAndImg.UseVisualStyleBackColor = true;
            // 
            // raDownloadData
            // 
            this.raDownloadData.AutoSize = true;
            this.raDownloadData.Location = new System.Drawing.Point(193, 2);
            this.raDownloadData.Name = "raDownloadData";
            this.raDownloadData.Size = new System.Drawing.Size(71, 16);
            this.raDownloadData.TabIndex = 1;
            this.raDownloadData.Text = "下载数据";
            this.raDownloadData.UseVisualStyleBackColor = true;
            // 
            // raGTextData
            // 
            this.raGTextData.AutoSize = true;
            this.raGTextData.Checked = true;
            this.raGTextData.Location = new System.Drawing.Point(1, 2);
            this.raGTextData.Name = "raGTextData";
            this.raGTextData.Size = new System.Drawing.Size(71, 16);
            this.raGTextData.TabIndex = 0;
            this.raGTextData.TabStop = true;
            this.raGTextData.Text = "文本数据";
            this.raGTextData.UseVisualStyleBackColor = true;
            // 
            // txtGName
            // 
            this.txtGName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGName.Location = new System.Drawing.Point(50, 78);
            this.txtGName.Name = "txtGName";
            this.txtGName.Size = new System.Drawing.Size(338, 21);
            this.txtGName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 80);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "名称：";
            // 
            // raRegex
            // 
            this.raRegex.AutoSize = true;
            this.raRegex.Location = new System.Drawing.Point(186, 104);
            this.raRegex.Name = "raRegex";
            this.raRegex.Size = new System.Drawing.Size(83, 16);
            this.raRegex.TabIndex = 4;
            this.raRegex.Text = "正则表达式";
            this.raRegex.UseVisualStyleBackColor = true;
            this.raRegex.Click += new System.EventHandler(this.raRegex_Click);
            // 
            // raXPath
            // 
            this.raXPath.AutoSize = true;
            this.raXPath.Checked = true;
            this.raXPath.Location = new System.Drawing.Point(2, 104);
            this.raXPath.Name = "raXPath";
            this.raXPath.Size = new System.Drawing.Size(101, 16);
            this.raXPath.TabIndex = 2;
            this.raXPath.TabStop = true;
            this.raXPath.Text = "XPath表达式";
            this.raXPath.UseVisualStyleBackColor = true;
            this.raXPath.Click += new System.EventHandler(this.raXPath_Click);
            // 
            // raRule
            // 
            this.raRule.AutoSize = true;
            this.raRule.Location = new System.Drawing.Point(109, 104);
            this.raRule.Name = "raRule";
            this.raRule.Size = new System.Drawing.Size(71, 16);
            this.raRule.TabIndex = 3;
            this.raRule.Text = "常用规则";
            this.raRule.UseVisualStyleBackColor = true;
            this.raRule.Click += new System.EventHandler(this.raRule_Click);
            // 
            // panelNormal
            // 
            this.panelNormal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelNormal.Controls.Add(this.txtCustomLetter);
            this.panelNormal.Controls.Add(this.checkBox6);
            this.panelNormal.Controls.Add(this.checkBox5);
            this.panelNormal.Controls.Add(this.checkBox4);
            this.panelNormal.Controls.Add(this.checkBox3);
            this.panelNormal.Controls.Add(this.checkBox2);
            this.panelNormal.Controls.Add(this.checkBox7);
            this.panelNormal.Controls.Add(this.label66);
            this.panelNormal.Controls.Add(this.cmdGetEnd);
            this.panelNormal.Controls.Add(this.cmdGetStart);
            this.panelNormal.Controls.Add(this.txtEnd);
            this.panelNormal.Controls.Add(this.label28);
            this.panelNormal.Controls.Add(this.txtStart);
            this.panelNormal.Controls.Add(this.label27);
            this.panelNormal.Location = new System.Drawing.Point(3, 126);
            this.panelNormal.Name = "panelNormal";
            this.panelNormal.Size = new System.Drawing.Size(386, 77);
            this.panelNormal.TabIndex = 12;
            this.panelNormal.Visible = false;
            // 
            // cmdGetEnd
            // 
            this.cmdGetEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGetEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGetEnd.Image = ((System.Drawing.Image)(resources.GetObject("cmdGetEnd.Image")));
            this.cmdGetEnd.Location = new System.Drawing.Point(362, 53);
            this.cmdGetEnd.Name = "cmdGetEnd";
            this.cmdGetEnd.Size = new System.Drawing.Size(20, 21);
            this.cmdGetEnd.TabIndex = 10;
            this.cmdGetEnd.UseVisualStyleBackColor = true;
            this.cmdGetEnd.Click += new System.EventHandler(this.cmdGetEnd_Click);
            // 
            // cmdGetStart
            // 
            this.cmdGetStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdGetStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdGetStart.Image = ((System.Drawing.Image)(resources.GetObject("cmdGetStart.Image")));
            this.cmdGetStart.Location = new System.Drawing.Point(362, 7);
            this.cmdGetStart.Name = "cmdGetStart";
            this.cmdGetStart.Size = new System.Drawing.Size(20, 21);
            this.cmdGetStart.TabIndex = 9;
            this.cmdGetStart.UseVisualStyleBackColor = true;
            this.cmdGetStart.Click += new System.EventHandler(this.cmdGetStart_Click);
            // 
            // txtEnd
            // 
            this.txtEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEnd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEnd.Location = new System.Drawing.Point(49, 53);
            this.txtEnd.Name = "txtEnd";
            this.txtEnd.Size = new System.Drawing.Size(314, 21);
            this.txtEnd.TabIndex = 8;
            this.txtEnd.TextChanged += new System.EventHandler(this.txtEnd_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(3, 58);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(53, 12);
            this.label28.TabIndex = 7;
            this.label28.Text = "截取右侧";
            // 
            // txtStart
            // 
            this.txtStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStart.Location = new System.Drawing.Point(49, 7);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(314, 21);
            this.txtStart.TabIndex = 6;
            this.txtStart.TextChanged += new System.EventHandler(this.txtStart_TextChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(3, 11);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(53, 12);
            this.label27.TabIndex = 0;
            this.label27.Text = "开始字符";
            // 
            // panelXPath
            // 
            this.panelXPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelXPath.Controls.Add(this.butXPathGDataRule);
            this.panelXPath.Controls.Add(this.txtGRule);
            this.panelXPath.Controls.Add(this.label5);
            this.panelXPath.Location = new System.Drawing.Point(2, 126);
            this.panelXPath.Name = "panelXPath";
            this.panelXPath.Size = new System.Drawing.Size(387, 36);
            this.panelXPath.TabIndex = 7;
            // 
            // butXPathGDataRule
            // 
            this.butXPathGDataRule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butXPathGDataRule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butXPathGDataRule.Image = ((System.Drawing.Image)(resources.GetObject("butXPathGDataRule.Image")));
            this.butXPathGDataRule.Location = new System.Drawing.Point(357, 4);
            this.butXPathGDataRule.Name = "butXPathGDataRule";
            this.butXPathGDataRule.Size = new System.Drawing.Size(26, 21);
            this.butXPathGDataRule.TabIndex = 8;
            this.butXPathGDataRule.UseVisualStyleBackColor = true;
            this.butXPathGDataRule.Click += new System.EventHandler(this.butXPathGDataRule_Click);
            // 
            // txtGRule
            // 
            this.txtGRule.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtGRule.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGRule.Location = new System.Drawing.Point(50, 4);
            this.txtGRule.Name = "txtGRule";
            this.txtGRule.Size = new System.Drawing.Size(314, 21);
            this.txtGRule.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "规则：";
            // 
            // panelRegex
            // 
            this.panelRegex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRegex.Controls.Add(this.txtRegex);
            this.panelRegex.Controls.Add(this.label29);
            this.panelRegex.Location = new System.Drawing.Point(3, 126);
            this.panelRegex.Name = "panelRegex";
            this.panelRegex.Size = new System.Drawing.Size(386, 36);
            this.panelRegex.TabIndex = 13;
            this.panelRegex.Visible = false;
            // 
            // txtRegex
            // 
            this.txtRegex.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRegex.Location = new System.Drawing.Point(45, 6);
            this.txtRegex.Name = "txtRegex";
            this.txtRegex.Size = new System.Drawing.Size(337, 21);
            this.txtRegex.TabIndex = 9;
            this.txtRegex.TextChanged += new System.EventHandler(this.txtRegex_TextChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(4, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(41, 12);
            this.label29.TabIndex = 8;
            this.label29.Text = "规则：";
            // 
            // ScrollGetData
            // 
            this.ScrollGetData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ScrollGetData.Location = new System.Drawing.Point(416, 0);
            this.ScrollGetData.Name = "ScrollGetData";
            this.ScrollGetData.Size = new System.Drawing.Size(16, 318);
            this.ScrollGetData.TabIndex = 37;
            this.ScrollGetData.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollGetData_Scroll);
            // 
            // cmdDelGData
            // 
            this.cmdDelGData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdDelGData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDelGData.Image = ((System.Drawing.Image)(resources.GetObject("cmdDelGData.Image")));
            this.cmdDelGData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdDelGData.Location = new System.Drawing.Point(181, 295);
            this.cmdDelGData.Name = "cmdDelGData";
            this.cmdDelGData.Size = new System.Drawing.Size(83, 23);
            this.cmdDelGData.TabIndex = 9;
            this.cmdDelGData.Text = "删除";
            this.cmdDelGData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdDelGData.UseVisualStyleBackColor = true;
            this.cmdDelGData.Click += new System.EventHandler(this.cmdDelGData_Click);
            // 
            // cmdAddGData
            // 
            this.cmdAddGData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdAddGData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdAddGData.Image = ((System.Drawing.Image)(resources.GetObject("cmdAddGData.Image")));
            this.cmdAddGData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdAddGData.Location = new System.Drawing.Point(3, 295);
            this.cmdAddGData.Name = "cmdAddGData";
            this.cmdAddGData.Size = new System.Drawing.Size(83, 23);
            this.cmdAddGData.TabIndex = 8;
            this.cmdAddGData.Text = "添加";
            this.cmdAddGData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmdAddGData.UseVisualStyleBackColor = true;
            this.cmdAddGData.Click += new System.EventHandler(this.cmdAddGData_Click);
        }



    }
}

namespace pelriVan
{
    public partial class frmTask : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTask));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeStep = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rmenuAddStep = new System.Windows.Forms.ToolStripMenuItem();
            this.rmenuDelStep = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pannelConfig = new System.Windows.Forms.Panel();
            this.MyBrowser = new Gecko.GeckoWebBrowser();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rmenuCancelCapture = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolMenuBack = new System.Windows.Forms.ToolStripButton();
            this.toolMenuForward = new System.Windows.Forms.ToolStripButton();
            this.nUrl = new System.Windows.Forms.ToolStripTextBox();
            this.toolMenuGO = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolMenuSelect = new System.Windows.Forms.ToolStripButton();
            this.toolMenuSource = new System.Windows.Forms.ToolStripButton();
            this.toolMenuClear = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new SoukeyControl.CustomControl.cMyTabControl(this.components);
            this.OpenUrl = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.butOpenUrlSave = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtOpenUrlName = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.txtPageOverFlag = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.raCustomOverFlag = new System.Windows.Forms.RadioButton();
            this.raBrowserOverFlag = new System.Windows.Forms.RadioButton();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GetUrls = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txtOverFlag = new System.Windows.Forms.TextBox();
            this.raOverDeault = new System.Windows.Forms.RadioButton();
            this.raOverFlag = new System.Windows.Forms.RadioButton();
            this.raRuleGetUrls = new System.Windows.Forms.RadioButton();
            this.txtGetUrlName = new System.Windows.Forms.TextBox();
            this.butGetUrlSave = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.raMultiURule = new System.Windows.Forms.RadioButton();
            this.raCustomURule = new System.Windows.Forms.RadioButton();
            this.raSingleURule = new System.Windows.Forms.RadioButton();
            this.panelRuleUrl = new System.Windows.Forms.Panel();
            this.txtGetRegex = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtGetEnd = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.txtGetStart = new System.Windows.Forms.TextBox();
            this.txtIncludeUrl = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.panelCustomUrl = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.listUrls = new System.Windows.Forms.ListBox();
            this.label32 = new System.Windows.Forms.Label();
            this.panelOneUrl = new System.Windows.Forms.Panel();
            this.butNurlRule = new System.Windows.Forms.Button();
            this.txtNUrlRule = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Login = new System.Windows.Forms.TabPage();
            this.panelFLogin = new System.Windows.Forms.Panel();
            this.panelLogin = new System.Windows.Forms.Panel();
            this.label47 = new System.Windows.Forms.Label();
            this.butSelectVCodeImgXPath = new System.Windows.Forms.Button();
            this.txtUserXPath = new System.Windows.Forms.TextBox();
            this.txtVCodeImg = new System.Windows.Forms.TextBox();
            this.butSelectUserXPath = new System.Windows.Forms.Button();
            this.label57 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtLoginUrl = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtPwdXPath = new System.Windows.Forms.TextBox();
            this.butSelectPwdXPath = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.butSelectLoginXPath = new System.Windows.Forms.Button();
            this.raNoneVCode = new System.Windows.Forms.RadioButton();
            this.txtLoginedUrl = new System.Windows.Forms.TextBox();
            this.raCustomVCode = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.raPluginVCode = new System.Windows.Forms.RadioButton();
            this.butSelectClickVCodeXPath = new System.Windows.Forms.Button();
            this.txtLoginButXpath = new System.Windows.Forms.TextBox();
            this.txtVCodeXPath = new System.Windows.Forms.TextBox();
            this.txtClickGetVCode = new System.Windows.Forms.TextBox();
            this.butSelectVCodeXPath = new System.Windows.Forms.Button();
            this.isClickVCode = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ScrollLogin = new System.Windows.Forms.VScrollBar();
            this.txtLoginName = new System.Windows.Forms.TextBox();
            this.butLoginSave = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label33 = new System.Windows.Forms.Label();
            this.GetData = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.listGData = new SoukeyControl.CustomControl.cMyListview(this.components);
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.cmdEditGData = new System.Windows.Forms.Button();
            this.panelFGetData = new System.Windows.Forms.Panel();
            this.panelGetData = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.raGather = new System.Windows.Forms.RadioButton();
            this.raGatherTable = new System.Windows.Forms.RadioButton();
            this.isGatherList = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.raGTextAndImg = new System.Windows.Forms.RadioButton();
            this.raDownloadData = new System.Windows.Forms.RadioButton();
            this.raGTextData = new System.Windows.Forms.RadioButton();
            this.txtGName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.raRegex = new System.Windows.Forms.RadioButton();
            this.raXPath = new System.Windows.Forms.RadioButton();
            this.raRule = new System.Windows.Forms.RadioButton();
            this.panelNormal = new System.Windows.Forms.Panel();
            this.cmdGetEnd = new System.Windows.Forms.Button();
            this.cmdGetStart = new System.Windows.Forms.Button();
            this.txtEnd = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.txtStart = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.panelXPath = new System.Windows.Forms.Panel();
            this.butXPathGDataRule = new System.Windows.Forms.Button();
            this.txtGRule = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelRegex = new System.Windows.Forms.Panel();
            this.txtRegex = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.ScrollGetData = new System.Windows.Forms.VScrollBar();
            this.cmdDelGData = new System.Windows.Forms.Button();
            this.cmdAddGData = new System.Windows.Forms.Button();
            this.txtGetDataName = new System.Windows.Forms.TextBox();
            this.butGetDataSave = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label40 = new System.Windows.Forms.Label();
            this.OpElem = new System.Windows.Forms.TabPage();
            this.raMutilClick = new System.Windows.Forms.RadioButton();
            this.txtElemOPName = new System.Windows.Forms.TextBox();
            this.butElemOP = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label41 = new System.Windows.Forms.Label();
            this.raSelect = new System.Windows.Forms.RadioButton();
            this.raInput = new System.Windows.Forms.RadioButton();
            this.raClick = new System.Windows.Forms.RadioButton();
            this.panelInput = new System.Windows.Forms.Panel();
            this.txtInputXPathIFrame = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.comInputValueType = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.cmdDelElemInput = new System.Windows.Forms.Button();
            this.cmdAddElemInput = new System.Windows.Forms.Button();
            this.listElemInput = new SoukeyControl.CustomControl.cMyListview(this.components);
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.txtInputValue = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmdInputElem = new System.Windows.Forms.Button();
            this.txtInputXPath = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panelSelect = new System.Windows.Forms.Panel();
            this.cmdSelectValue = new System.Windows.Forms.Button();
            this.txtSelectValue = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.cmdSelectElem = new System.Windows.Forms.Button();
            this.txtSelectElem = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.pannelClick = new System.Windows.Forms.Panel();
            this.txtClickElemIFrame = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.cmdClickElem = new System.Windows.Forms.Button();
            this.txtClickElem = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.JumpStep = new System.Windows.Forms.TabPage();
            this.label46 = new System.Windows.Forms.Label();
            this.udOpStep = new System.Windows.Forms.NumericUpDown();
            this.panel2 = new System.Windows.Forms.Panel();
            this.udSpecifyCount = new System.Windows.Forms.NumericUpDown();
            this.raJumpSpecifyCount = new System.Windows.Forms.RadioButton();
            this.raJumpIgnroErr = new System.Windows.Forms.RadioButton();
            this.raJumpErrNextStep = new System.Windows.Forms.RadioButton();
            this.raJumpLoopInputElem = new System.Windows.Forms.RadioButton();
            this.label51 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.txtStepJumpName = new System.Windows.Forms.TextBox();
            this.butStepJump = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.raJumpSelect = new System.Windows.Forms.RadioButton();
            this.raJumpInput = new System.Windows.Forms.RadioButton();
            this.raJumpClick = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.udEndStep = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.udStartStep = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.raLoopStep = new System.Windows.Forms.RadioButton();
            this.raJumpStep = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.comJumpInputType = new System.Windows.Forms.ComboBox();
            this.label54 = new System.Windows.Forms.Label();
            this.butJumpSelectValue = new System.Windows.Forms.Button();
            this.txtJumpElemValue = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.butJumpSelectElem = new System.Windows.Forms.Button();
            this.txtJumpElem = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.SaveDB = new System.Windows.Forms.TabPage();
            this.txtSaveDBName = new System.Windows.Forms.TextBox();
            this.butSaveDB = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label43 = new System.Windows.Forms.Label();
            this.raSavePlugin = new System.Windows.Forms.RadioButton();
            this.raSaveDB = new System.Windows.Forms.RadioButton();
            this.raSaveFile = new System.Windows.Forms.RadioButton();
            this.panelSaveFile = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.cmdInsertFileDate = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.cmdBrowser = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.raSaveWord = new System.Windows.Forms.RadioButton();
            this.raSaveCSV = new System.Windows.Forms.RadioButton();
            this.raSaveExcel = new System.Windows.Forms.RadioButton();
            this.raSaveTxt = new System.Windows.Forms.RadioButton();
            this.panelSavePlugin = new System.Windows.Forms.Panel();
            this.panelSaveDB = new System.Windows.Forms.Panel();
            this.butCreateSql = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.comTableName = new System.Windows.Forms.ComboBox();
            this.txtInsertSql = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.button12 = new System.Windows.Forms.Button();
            this.txtDataSource = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.raOracle = new System.Windows.Forms.RadioButton();
            this.raSqlServer = new System.Windows.Forms.RadioButton();
            this.raMySql = new System.Windows.Forms.RadioButton();
            this.raSqlite = new System.Windows.Forms.RadioButton();
            this.PauseRun = new System.Windows.Forms.TabPage();
            this.label45 = new System.Windows.Forms.Label();
            this.txtPauseStepName = new System.Windows.Forms.TextBox();
            this.butPauseStep = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.udMaxPause = new System.Windows.Forms.NumericUpDown();
            this.udMinPause = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.pageScroll = new System.Windows.Forms.TabPage();
            this.label60 = new System.Windows.Forms.Label();
            this.udPageScrollInterval = new System.Windows.Forms.NumericUpDown();
            this.label59 = new System.Windows.Forms.Label();
            this.udPageScrollCount = new System.Windows.Forms.NumericUpDown();
            this.label58 = new System.Windows.Forms.Label();
            this.raPageScrollBottom = new System.Windows.Forms.RadioButton();
            this.txtPageScrollStepName = new System.Windows.Forms.TextBox();
            this.butPageScrollStep = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.raPageScrollMiddle = new System.Windows.Forms.RadioButton();
            this.pageMergeData = new System.Windows.Forms.TabPage();
            this.raMergeGatherData = new System.Windows.Forms.RadioButton();
            this.txtPK = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.raMergeDataPK = new System.Windows.Forms.RadioButton();
            this.raMergeDataNormal = new System.Windows.Forms.RadioButton();
            this.nMData2 = new System.Windows.Forms.NumericUpDown();
            this.nMData1 = new System.Windows.Forms.NumericUpDown();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.txtMergeDataStepName = new System.Windows.Forms.TextBox();
            this.butMergeDataStep = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.label61 = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolMenuAddStep = new System.Windows.Forms.ToolStripButton();
            this.toolMenuDelStep = new System.Windows.Forms.ToolStripButton();
            this.toolMenuUpStep = new System.Windows.Forms.ToolStripButton();
            this.toolMenuDownStep = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolMenuSave = new System.Windows.Forms.ToolStripButton();
            this.toolMenuVariable = new System.Windows.Forms.ToolStripButton();
            this.toolMenuPrty = new System.Windows.Forms.ToolStripButton();
            this.toolMenuTest = new System.Windows.Forms.ToolStripButton();
            this.toolMenuExit = new System.Windows.Forms.ToolStripButton();
            this.isSave = new System.Windows.Forms.ToolStripTextBox();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.rmenuStartWildcard = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rmenuStartWildcardNum = new System.Windows.Forms.ToolStripMenuItem();
            this.rmenuStartWildcardLetter = new System.Windows.Forms.ToolStripMenuItem();
            this.rmenuStartWildcardAny = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.rmenuStartWildcardRegex = new System.Windows.Forms.ToolStripMenuItem();
            this.rmenuEndWildcard = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.rmenuEndWildcardNum = new System.Windows.Forms.ToolStripMenuItem();
            this.rmenuEndWildcardLetter = new System.Windows.Forms.ToolStripMenuItem();
            this.rmenuEndWildcardAny = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.rmenuEndWildcardRegex = new System.Windows.Forms.ToolStripMenuItem();
            this.label66 = new System.Windows.Forms.Label();
            this.txtCustomLetter = new System.Windows.Forms.TextBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pannelConfig.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.OpenUrl.SuspendLayout();
            this.GetUrls.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelRuleUrl.SuspendLayout();
            this.panelCustomUrl.SuspendLayout();
            this.panelOneUrl.SuspendLayout();
            this.Login.SuspendLayout();
            this.panelFLogin.SuspendLayout();
            this.panelLogin.SuspendLayout();
            this.GetData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panelFGetData.SuspendLayout();
            this.panelGetData.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelNormal.SuspendLayout();
            this.panelXPath.SuspendLayout();
            this.panelRegex.SuspendLayout();
            this.OpElem.SuspendLayout();
            this.panelInput.SuspendLayout();
            this.panelSelect.SuspendLayout();
            this.pannelClick.SuspendLayout();
            this.JumpStep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udOpStep)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udSpecifyCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udEndStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udStartStep)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SaveDB.SuspendLayout();
            this.panelSaveFile.SuspendLayout();
            this.panelSaveDB.SuspendLayout();
            this.PauseRun.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udMaxPause)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udMinPause)).BeginInit();
            this.pageScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udPageScrollInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udPageScrollCount)).BeginInit();
            this.pageMergeData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nMData2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nMData1)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.rmenuStartWildcard.SuspendLayout();
            this.rmenuEndWildcard.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = StringDecoder.Table.Get(6864);
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeStep);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(830, 509);
            this.splitContainer1.SplitterDistance = 146;
            this.splitContainer1.TabIndex = 0;
            // 
            // treeStep
            // 
            this.treeStep.AllowDrop = true;
            this.treeStep.ContextMenuStrip = this.contextMenuStrip1;
            this.treeStep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeStep.Font = new System.Drawing.Font(StringDecoder.Table.Get(46), 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeStep.HideSelection = false;
            this.treeStep.ImageIndex = 0;
            this.treeStep.ImageList = this.imageList1;
            this.treeStep.ItemHeight = 26;
            this.treeStep.Location = new System.Drawing.Point(0, 0);
            this.treeStep.Name = StringDecoder.Table.Get(14892);
            this.treeStep.SelectedImageIndex = 0;
            this.treeStep.ShowLines = false;
            this.treeStep.Size = new System.Drawing.Size(146, 509);
            this.treeStep.TabIndex = 0;
            this.treeStep.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeStep_BeforeSelect);
            this.treeStep.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeStep_AfterSelect);
            this.treeStep.DoubleClick += new System.EventHandler(this.treeStep_DoubleClick);
            this.treeStep.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeStep_KeyDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rmenuAddStep,
            this.rmenuDelStep});
            this.contextMenuStrip1.Name = StringDecoder.Table.Get(3890);
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // rmenuAddStep
            // 
            this.rmenuAddStep.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(14912))));
            this.rmenuAddStep.Name = StringDecoder.Table.Get(14952);
            this.rmenuAddStep.Size = new System.Drawing.Size(124, 22);
            this.rmenuAddStep.Text = StringDecoder.Table.Get(6076);
            this.rmenuAddStep.Click += new System.EventHandler(this.rmenuAddStep_Click);
            // 
            // rmenuDelStep
            // 
            this.rmenuDelStep.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(14980))));
            this.rmenuDelStep.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.rmenuDelStep.Name = StringDecoder.Table.Get(15020);
            this.rmenuDelStep.Size = new System.Drawing.Size(124, 22);
            this.rmenuDelStep.Text = StringDecoder.Table.Get(15048);
            this.rmenuDelStep.Click += new System.EventHandler(this.rmenuDelStep_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringDecoder.Table.Get(5938))));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, StringDecoder.Table.Get(15060));
            this.imageList1.Images.SetKeyName(1, StringDecoder.Table.Get(15076));
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = StringDecoder.Table.Get(15092);
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer2.Panel1.Controls.Add(this.pannelConfig);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer2.Size = new System.Drawing.Size(680, 509);
            this.splitContainer2.SplitterDistance = 103;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            this.splitContainer2.Resize += new System.EventHandler(this.splitContainer2_Resize);
            // 
            // pannelConfig
            // 
            this.pannelConfig.Controls.Add(this.MyBrowser);
            this.pannelConfig.Controls.Add(this.toolStrip1);
            this.pannelConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pannelConfig.Location = new System.Drawing.Point(0, 0);
            this.pannelConfig.Name = StringDecoder.Table.Get(15126);
            this.pannelConfig.Size = new System.Drawing.Size(680, 103);
            this.pannelConfig.TabIndex = 2;
            // 
            // MyBrowser
            // 
            this.MyBrowser.ContextMenuStrip = this.contextMenuStrip2;
            this.MyBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyBrowser.isDocumentCompleted = false;
            this.MyBrowser.Location = new System.Drawing.Point(0, 25);
            this.MyBrowser.Name = StringDecoder.Table.Get(15154);
            this.MyBrowser.NoDefaultContextMenu = true;
            this.MyBrowser.Size = new System.Drawing.Size(680, 78);
            this.MyBrowser.TabIndex = 2;
            this.MyBrowser.UseHttpActivityObserver = false;
            this.MyBrowser.Navigating += new System.EventHandler<Gecko.Events.GeckoNavigatingEventArgs>(this.MyBrowser_Navigating);
            this.MyBrowser.CanGoBackChanged += new System.EventHandler(this.MyBrowser_CanGoBackChanged);
            this.MyBrowser.CanGoForwardChanged += new System.EventHandler(this.MyBrowser_CanGoForwardChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rmenuCancelCapture});
            this.contextMenuStrip2.Name = StringDecoder.Table.Get(15176);
            this.contextMenuStrip2.Size = new System.Drawing.Size(125, 26);
            // 
            // rmenuCancelCapture
            // 
            this.rmenuCancelCapture.Name = StringDecoder.Table.Get(15214);
            this.rmenuCancelCapture.Size = new System.Drawing.Size(124, 22);
            this.rmenuCancelCapture.Text = StringDecoder.Table.Get(15254);
            this.rmenuCancelCapture.Click += new System.EventHandler(this.rmenuCancelCapture_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMenuBack,
            this.toolMenuForward,
            this.nUrl,
            this.toolMenuGO,
            this.toolStripSeparator1,
            this.toolMenuSelect,
            this.toolMenuSource,
            this.toolMenuClear});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = StringDecoder.Table.Get(8926);
            this.toolStrip1.Size = new System.Drawing.Size(680, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = StringDecoder.Table.Get(8926);
            // 
            // toolMenuBack
            // 
            this.toolMenuBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMenuBack.Enabled = false;
            this.toolMenuBack.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(15266))));
            this.toolMenuBack.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuBack.Name = StringDecoder.Table.Get(15306);
            this.toolMenuBack.Size = new System.Drawing.Size(23, 22);
            this.toolMenuBack.Text = StringDecoder.Table.Get(15334);
            this.toolMenuBack.Click += new System.EventHandler(this.toolMenuBack_Click);
            // 
            // toolMenuForward
            // 
            this.toolMenuForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMenuForward.Enabled = false;
            this.toolMenuForward.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(15342))));
            this.toolMenuForward.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuForward.Name = StringDecoder.Table.Get(15388);
            this.toolMenuForward.Size = new System.Drawing.Size(23, 22);
            this.toolMenuForward.Text = StringDecoder.Table.Get(15422);
            this.toolMenuForward.Click += new System.EventHandler(this.toolMenuForward_Click);
            // 
            // nUrl
            // 
            this.nUrl.AutoSize = false;
            this.nUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.nUrl.Name = StringDecoder.Table.Get(15430);
            this.nUrl.Size = new System.Drawing.Size(120, 23);
            this.nUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nUrl_KeyDown);
            // 
            // toolMenuGO
            // 
            this.toolMenuGO.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMenuGO.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(15442))));
            this.toolMenuGO.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolMenuGO.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuGO.Name = StringDecoder.Table.Get(15478);
            this.toolMenuGO.Size = new System.Drawing.Size(23, 22);
            this.toolMenuGO.Text = StringDecoder.Table.Get(12378);
            this.toolMenuGO.Click += new System.EventHandler(this.toolMenuGO_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = StringDecoder.Table.Get(4348);
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolMenuSelect
            // 
            this.toolMenuSelect.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(15502))));
            this.toolMenuSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuSelect.Name = StringDecoder.Table.Get(15546);
            this.toolMenuSelect.Size = new System.Drawing.Size(76, 22);
            this.toolMenuSelect.Text = StringDecoder.Table.Get(12546);
            this.toolMenuSelect.CheckedChanged += new System.EventHandler(this.toolMenuSelect_CheckedChanged);
            this.toolMenuSelect.Click += new System.EventHandler(this.toolMenuSelect_Click);
            // 
            // toolMenuSource
            // 
            this.toolMenuSource.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMenuSource.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(15578))));
            this.toolMenuSource.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuSource.Name = StringDecoder.Table.Get(15622);
            this.toolMenuSource.Size = new System.Drawing.Size(23, 22);
            this.toolMenuSource.Text = StringDecoder.Table.Get(15654);
            this.toolMenuSource.Click += new System.EventHandler(this.toolMenuSource_Click);
            // 
            // toolMenuClear
            // 
            this.toolMenuClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMenuClear.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(15672))));
            this.toolMenuClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMenuClear.Name = StringDecoder.Table.Get(15714);
            this.toolMenuClear.Size = new System.Drawing.Size(23, 22);
            this.toolMenuClear.Text = StringDecoder.Table.Get(15744);
            this.toolMenuClear.Click += new System.EventHandler(this.toolMenuClear_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.OpenUrl);
            this.tabControl1.Controls.Add(this.GetUrls);
            this.tabControl1.Controls.Add(this.Login);
            this.tabControl1.Controls.Add(this.GetData);
            this.tabControl1.Controls.Add(this.OpElem);
            this.tabControl1.Controls.Add(this.JumpStep);
            this.tabControl1.Controls.Add(this.SaveDB);
            this.tabControl1.Controls.Add(this.PauseRun);
            this.tabControl1.Controls.Add(this.pageScroll);
            this.tabControl1.Controls.Add(this.pageMergeData);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ImageList = this.imageList2;
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 20);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = StringDecoder.Table.Get(15756);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(680, 402);
            this.tabControl1.TabIndex = 0;
            // 
            // OpenUrl
            // 
            this.OpenUrl.BackColor = System.Drawing.SystemColors.Control;
            this.OpenUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OpenUrl.Controls.Add(this.label2);
            this.OpenUrl.Controls.Add(this.butOpenUrlSave);
            this.OpenUrl.Controls.Add(this.groupBox2);
            this.OpenUrl.Controls.Add(this.txtOpenUrlName);
            this.OpenUrl.Controls.Add(this.label30);
            this.OpenUrl.Controls.Add(this.txtPageOverFlag);
            this.OpenUrl.Controls.Add(this.label6);
            this.OpenUrl.Controls.Add(this.raCustomOverFlag);
            this.OpenUrl.Controls.Add(this.raBrowserOverFlag);
            this.OpenUrl.Controls.Add(this.txtUrl);
            this.OpenUrl.Controls.Add(this.label1);
            this.OpenUrl.ImageIndex = 2;
            this.OpenUrl.Location = new System.Drawing.Point(4, 24);
            this.OpenUrl.Name = StringDecoder.Table.Get(15782);
            this.OpenUrl.Padding = new System.Windows.Forms.Padding(3);
            this.OpenUrl.Size = new System.Drawing.Size(672, 374);
            this.OpenUrl.TabIndex = 0;
            this.OpenUrl.Text = StringDecoder.Table.Get(15800);
            this.OpenUrl.Click += new System.EventHandler(this.OpenUrl_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(508, 44);
            this.label2.Name = StringDecoder.Table.Get(3562);
            this.label2.Size = new System.Drawing.Size(125, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = StringDecoder.Table.Get(15812);
            // 
            // butOpenUrlSave
            // 
            this.butOpenUrlSave.Enabled = false;
            this.butOpenUrlSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butOpenUrlSave.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(15836))));
            this.butOpenUrlSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butOpenUrlSave.Location = new System.Drawing.Point(413, 9);
            this.butOpenUrlSave.Name = StringDecoder.Table.Get(15880);
            this.butOpenUrlSave.Size = new System.Drawing.Size(60, 21);
            this.butOpenUrlSave.TabIndex = 12;
            this.butOpenUrlSave.Text = StringDecoder.Table.Get(15912);
            this.butOpenUrlSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butOpenUrlSave.UseVisualStyleBackColor = true;
            this.butOpenUrlSave.Click += new System.EventHandler(this.butOpenUrlSave_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(8, 30);
            this.groupBox2.Name = StringDecoder.Table.Get(15920);
            this.groupBox2.Size = new System.Drawing.Size(659, 8);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // txtOpenUrlName
            // 
            this.txtOpenUrlName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOpenUrlName.Location = new System.Drawing.Point(76, 9);
            this.txtOpenUrlName.Name = StringDecoder.Table.Get(15942);
            this.txtOpenUrlName.Size = new System.Drawing.Size(338, 21);
            this.txtOpenUrlName.TabIndex = 10;
            this.txtOpenUrlName.Text = StringDecoder.Table.Get(12378);
            this.txtOpenUrlName.TextChanged += new System.EventHandler(this.txtOpenUrlName_TextChanged);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 13);
            this.label30.Name = StringDecoder.Table.Get(15974);
            this.label30.Size = new System.Drawing.Size(65, 12);
            this.label30.TabIndex = 9;
            this.label30.Text = StringDecoder.Table.Get(15992);
            // 
            // txtPageOverFlag
            // 
            this.txtPageOverFlag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPageOverFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPageOverFlag.Enabled = false;
            this.txtPageOverFlag.Location = new System.Drawing.Point(76, 237);
            this.txtPageOverFlag.Name = StringDecoder.Table.Get(16006);
            this.txtPageOverFlag.Size = new System.Drawing.Size(426, 21);
            this.txtPageOverFlag.TabIndex = 8;
            this.txtPageOverFlag.TextChanged += new System.EventHandler(this.txtPageOverFlag_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 217);
            this.label6.Name = StringDecoder.Table.Get(11338);
            this.label6.Size = new System.Drawing.Size(113, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = StringDecoder.Table.Get(16040);
            // 
            // raCustomOverFlag
            // 
            this.raCustomOverFlag.AutoSize = true;
            this.raCustomOverFlag.Location = new System.Drawing.Point(236, 191);
            this.raCustomOverFlag.Name = StringDecoder.Table.Get(16062);
            this.raCustomOverFlag.Size = new System.Drawing.Size(275, 16);
            this.raCustomOverFlag.TabIndex = 6;
            this.raCustomOverFlag.Text = StringDecoder.Table.Get(16098);
            this.raCustomOverFlag.UseVisualStyleBackColor = true;
            this.raCustomOverFlag.CheckedChanged += new System.EventHandler(this.raCustomOverFlag_CheckedChanged);
            this.raCustomOverFlag.Click += new System.EventHandler(this.raCustomOverFlag_Click);
            // 
            // raBrowserOverFlag
            // 
            this.raBrowserOverFlag.AutoSize = true;
            this.raBrowserOverFlag.Checked = true;
            this.raBrowserOverFlag.Location = new System.Drawing.Point(17, 191);
            this.raBrowserOverFlag.Name = StringDecoder.Table.Get(16148);
            this.raBrowserOverFlag.Size = new System.Drawing.Size(203, 16);
            this.raBrowserOverFlag.TabIndex = 5;
            this.raBrowserOverFlag.TabStop = true;
            this.raBrowserOverFlag.Text = StringDecoder.Table.Get(16186);
            this.raBrowserOverFlag.UseVisualStyleBackColor = true;
            this.raBrowserOverFlag.Click += new System.EventHandler(this.raBrowserOverFlag_Click);
            // 
            // txtUrl
            // 
            this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUrl.Location = new System.Drawing.Point(76, 44);
            this.txtUrl.Multiline = true;
            this.txtUrl.Name = StringDecoder.Table.Get(16220);
            this.txtUrl.Size = new System.Drawing.Size(426, 141);
            this.txtUrl.TabIndex = 1;
            this.txtUrl.TextChanged += new System.EventHandler(this.txtUrl_TextChanged);
            this.txtUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUrl_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 48);
            this.label1.Name = StringDecoder.Table.Get(3198);
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = StringDecoder.Table.Get(16236);
            // 
            // GetUrls
            // 
            this.GetUrls.BackColor = System.Drawing.SystemColors.Control;
            this.GetUrls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GetUrls.Controls.Add(this.panel5);
            this.GetUrls.Controls.Add(this.raRuleGetUrls);
            this.GetUrls.Controls.Add(this.txtGetUrlName);
            this.GetUrls.Controls.Add(this.butGetUrlSave);
            this.GetUrls.Controls.Add(this.groupBox3);
            this.GetUrls.Controls.Add(this.label31);
            this.GetUrls.Controls.Add(this.raMultiURule);
            this.GetUrls.Controls.Add(this.raCustomURule);
            this.GetUrls.Controls.Add(this.raSingleURule);
            this.GetUrls.Controls.Add(this.panelRuleUrl);
            this.GetUrls.Controls.Add(this.panelCustomUrl);
            this.GetUrls.Controls.Add(this.panelOneUrl);
            this.GetUrls.ImageIndex = 0;
            this.GetUrls.Location = new System.Drawing.Point(4, 24);
            this.GetUrls.Name = StringDecoder.Table.Get(16246);
            this.GetUrls.Padding = new System.Windows.Forms.Padding(3);
            this.GetUrls.Size = new System.Drawing.Size(672, 374);
            this.GetUrls.TabIndex = 1;
            this.GetUrls.Text = StringDecoder.Table.Get(16264);
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.txtOverFlag);
            this.panel5.Controls.Add(this.raOverDeault);
            this.panel5.Controls.Add(this.raOverFlag);
            this.panel5.Location = new System.Drawing.Point(10, 67);
            this.panel5.Name = StringDecoder.Table.Get(16276);
            this.panel5.Size = new System.Drawing.Size(653, 27);
            this.panel5.TabIndex = 24;
            // 
            // txtOverFlag
            // 
            this.txtOverFlag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOverFlag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOverFlag.Location = new System.Drawing.Point(496, 1);
            this.txtOverFlag.Name = StringDecoder.Table.Get(16292);
            this.txtOverFlag.Size = new System.Drawing.Size(154, 21);
            this.txtOverFlag.TabIndex = 23;
            this.txtOverFlag.TextChanged += new System.EventHandler(this.txtOverFlag_TextChanged);
            // 
            // raOverDeault
            // 
            this.raOverDeault.AutoSize = true;
            this.raOverDeault.Checked = true;
            this.raOverDeault.Location = new System.Drawing.Point(6, 3);
            this.raOverDeault.Name = StringDecoder.Table.Get(16318);
            this.raOverDeault.Size = new System.Drawing.Size(203, 16);
            this.raOverDeault.TabIndex = 21;
            this.raOverDeault.TabStop = true;
            this.raOverDeault.Text = StringDecoder.Table.Get(16186);
            this.raOverDeault.UseVisualStyleBackColor = true;
            this.raOverDeault.Click += new System.EventHandler(this.raOverDeault_Click);
            // 
            // raOverFlag
            // 
            this.raOverFlag.AutoSize = true;
            this.raOverFlag.Location = new System.Drawing.Point(215, 3);
            this.raOverFlag.Name = StringDecoder.Table.Get(16346);
            this.raOverFlag.Size = new System.Drawing.Size(275, 16);
            this.raOverFlag.TabIndex = 22;
            this.raOverFlag.Text = StringDecoder.Table.Get(16098);
            this.raOverFlag.UseVisualStyleBackColor = true;
            this.raOverFlag.Click += new System.EventHandler(this.raOverFlag_Click);
            // 
            // raRuleGetUrls
            // 
            this.raRuleGetUrls.AutoSize = true;
            this.raRuleGetUrls.Location = new System.Drawing.Point(367, 47);
            this.raRuleGetUrls.Name = StringDecoder.Table.Get(16370);
            this.raRuleGetUrls.Size = new System.Drawing.Size(71, 16);
            this.raRuleGetUrls.TabIndex = 18;
            this.raRuleGetUrls.TabStop = true;
            this.raRuleGetUrls.Text = StringDecoder.Table.Get(16400);
            this.raRuleGetUrls.UseVisualStyleBackColor = true;
            this.raRuleGetUrls.Click += new System.EventHandler(this.raRuleGetUrls_Click);
            // 
            // txtGetUrlName
            // 
            this.txtGetUrlName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGetUrlName.Location = new System.Drawing.Point(86, 10);
            this.txtGetUrlName.Name = StringDecoder.Table.Get(16412);
            this.txtGetUrlName.Size = new System.Drawing.Size(339, 21);
            this.txtGetUrlName.TabIndex = 17;
            this.txtGetUrlName.Text = StringDecoder.Table.Get(12394);
            this.txtGetUrlName.TextChanged += new System.EventHandler(this.txtGetUrlName_TextChanged);
            // 
            // butGetUrlSave
            // 
            this.butGetUrlSave.Enabled = false;
            this.butGetUrlSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.butGetUrlSave.Image = ((System.Drawing.Image)(resources.GetObject(StringDecoder.Table.Get(16442))));
            this.butGetUrlSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.butGetUrlSave.Location = new System.Drawing.Point(424, 10);
            this.butGetUrlSave.Name = StringDecoder.Table.Get(16484);
            this.butGetUrlSave.Size = new System.Drawing.Size(60, 21);
            this.butGetUrlSave.TabIndex = 16;
            this.butGetUrlSave.Text = StringDecoder.Table.Get(15912);
            this.butGetUrlSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.butGetUrlSave.UseVisualStyleBackColor = true;
            this.butGetUrlSave.Click += new System.EventHandler(this.butGetUrlSave_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Location = new System.Drawing.Point(5, 31);
            this.groupBox3.Name = StringDecoder.Table.Get(16514);
            this.groupBox3.Size = new System.Drawing.Size(736, 8);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 13);
            this.label31.Name = StringDecoder.Table.Get(16536);
            this.label31.Size = new System.Drawing.Size(65, 12);
            this.label31.TabIndex = 13;
            this.label31.Text = StringDecoder.Table.Get(15992);
            // 
            // raMultiURule
            // 
            this.raMultiURule.AutoSize = true;
            this.raMultiURule.Location = new System.Drawing.Point(129, 47);
            this.raMultiURule.Name = StringDecoder.Table.Get(16554);
            this.raMultiURule.Size = new System.Drawing.Size(95, 16);
            this.raMultiURule.TabIndex = 2;
            this.raMultiURule.TabStop = true;
            this.raMultiURule.Text = StringDecoder.Table.Get(16582);
            this.raMultiURule.UseVisualStyleBackColor = true;
            this.raMultiURule.Click += new System.EventHandler(this.raMultiURule_Click);
            // 
            // raCustomURule
            // 
            this.raCustomURule.AutoSize = true;
            this.raCustomURule.Location = new System.Drawing.Point(243, 47);
            this.raCustomURule.Name = StringDecoder.Table.Get(16598);
            this.raCustomURule.Size = new System.Drawing.Size(107, 16);
            this.raCustomURule.TabIndex = 1;
            this.raCustomURule.TabStop = true;
            this.raCustomURule.Text = StringDecoder.Table.Get(16628);
            this.raCustomURule.UseVisualStyleBackColor = true;
            this.raCustomURule.ClientSizeChanged += new System.EventHandler(this.raCustomURule_ClientSizeChanged);
            this.raCustomURule.Click += new System.EventHandler(this.raCustomURule_Click);
            // 
            // raSingleURule
            // 
            this.raSingleURule.AutoSize = true;
            this.raSingleURule.Checked = true;
            this.raSingleURule.Location = new System.Drawing.Point(16, 47);
            this.raSingleURule.Name = StringDecoder.Table.Get(16646);
            this.raSingleURule.Size = new System.Drawing.Size(95, 16);
            this.raSingleURule.TabIndex = 0;
            this.raSingleURule.TabStop = true;
            this.raSingleURule.Text = StringDecoder.Table.Get(16676);
            this.raSingleURule.UseVisualStyleBackColor = true;
            this.raSingleURule.CheckedChanged += new System.EventHandler(this.raSingleURule_CheckedChanged);
            this.raSingleURule.Click += new System.EventHandler(this.raSingleURule_Click);
            // 
            // panelRuleUrl
            // 
            this.panelRuleUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRuleUrl.Controls.Add(this.txtGetRegex);
            this.panelRuleUrl.Controls.Add(this.label39);
            this.panelRuleUrl.Controls.Add(this.label38);
            this.panelRuleUrl.Controls.Add(this.txtGetEnd);
            this.panelRuleUrl.Controls.Add(this.label37);
            this.panelRuleUrl.Controls.Add(this.label36);
            this.panelRuleUrl.Controls.Add(this.label35);
            this.panelRuleUrl.Controls.Add(this.txtGetStart);
            this.panelRuleUrl.Controls.Add(this.txtIncludeUrl);
            this.panelRuleUrl.Controls.Add(this.label34);
            this.panelRuleUrl.Location = new System.Drawing.Point(6, 97);
            this.panelRuleUrl.Name = StringDecoder.Table.Get(16692);
            this.panelRuleUrl.Size = new System.Drawing.Size(666, 209);
            this.panelRuleUrl.TabIndex = 20;
            this.panelRuleUrl.Visible = false;
            // 
            // txtGetRegex
            // 
            this.txtGetRegex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtGetRegex.Location = new System.Drawing.Point(88, 193);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}

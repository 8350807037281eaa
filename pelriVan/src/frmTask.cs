/*
 * Hosts the docked editor for one collection task: a step tree on one side, a Gecko web browser
 * with an address bar, and a tab control whose pages are detached at start. Either constructor
 * starts the Gecko runtime before building controls, gets a task object, empties the tab control,
 * collapses the second panel of splitContainer2 and hooks browser events. The name-based
 * constructor also rebuilds the tree from the task's sorted steps, with sub-steps nested under
 * their parent. Closing a tab disposes that page's child controls and collapses the panel again
 * once no tabs remain. Resizing widens the address box and recomputes two vertical scroll bar
 * ranges.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using lordaRen.Task;
using WeifenLuo.WinFormsUI.Docking;
using Gecko;
using Gecko.DOM;
using SoukeyCommon;
using System.Text.RegularExpressions;
using System.Data.Odbc;
using System.Xml.XPath;
using Soukey.dao;
using lordaRen;
using lordaRen.Model;
using SoukeyResource;
using SoukeyControl;
using System.Runtime.InteropServices;
using Gecko.Events;
using Gecko.Interop;

namespace pelriVan
{
    public partial class frmTask : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region 挂接鼠标，用于绘制矩形

        /// <summary>
        /// Win32 GetWindow returns a handle to the window that stands in the relation given by uCmd
        /// to hWnd, or a zero handle when there is none.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        /// <summary>
        /// Win32 InvalidateRect adds lpRect to the window's update region so that it is repainted;
        /// bErase asks for the background to be erased as well. SetLastError lets a failure code be
        /// read through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "InvalidateRect", SetLastError = true)]
        public static extern bool InvalidateRect(IntPtr hwnd, ref tagRECT lpRect, bool bErase);

        #endregion

        /// <summary>
        /// As a field initializer this runs in every constructor before the constructor body. The
        /// Guid constructor throws a FormatException if the resource string is not in a GUID
        /// format, so opening the form depends on that resource value.
        /// </summary>
        private Guid cmdGuid = new Guid(SoukeyResource.cResource.frmTask_Str001);
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string m_ActiveControl = string.Empty;
        private IntPtr m_hwnd;
        /// <summary>
        /// Null until code assigns a pen; anything that draws with it has to check for null first.
        /// </summary>
        private System.Drawing.Pen m_browserPen = null;
        private System.Drawing.Rectangle m_elemRect;

        #region 跳出循环

        private string activeControl;
        private cTask m_Task;
        /// <summary>
        /// No initializer, so it starts at zero.
        /// </summary>
        private int m_CurIndex;
        private bool m_isDoubleSelect = false;

        private bool m_isMultiSelect = false;

        /// <summary>
        /// Starts at zero.
        /// </summary>
        private int m_MouseDownCount = 0;

        /// <summary>
        /// Starts as an empty DataTable with no columns, so code that reads it must not assume a
        /// schema.
        /// </summary>
        private DataTable m_tmpGData = new DataTable();

        #endregion

        private bool m_isBlocking;
        /// <summary>
        /// Starts at the Null member of cGlobal.SelectXpath.
        /// </summary>
        private cGlobal.SelectXpath sXpath = cGlobal.SelectXpath.Null;

        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private TreeView treeStep;
        private SplitContainer splitContainer2;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem rmenuAddStep;
        private ToolStripMenuItem rmenuDelStep;
        private ToolStrip toolStrip1;
        private ToolStripButton toolMenuBack;
        private ToolStripButton toolMenuForward;
        private ToolStripTextBox nUrl;
        private ToolStripButton toolMenuGO;
        private ToolStrip toolStrip2;
        private ToolStripButton toolMenuSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolMenuSelect;
        private ToolStripButton toolMenuAddStep;
        private ToolStripButton toolMenuPrty;
        private ToolStripButton toolMenuTest;
        private ToolStripTextBox isSave;
        private ImageList imageList1;
        private ToolStripButton toolMenuExit;
        private SoukeyControl.CustomControl.cMyTabControl tabControl1;
        private TabPage OpenUrl;
        private TabPage GetUrls;
        private TabPage Login;
        private TabPage GetData;
        private TextBox txtUrl;
        private Label label1;
        private ImageList imageList2;
        private ToolStripButton toolMenuDelStep;
        private ToolStripButton toolMenuUpStep;
        private ToolStripButton toolMenuDownStep;
        private ToolStripSeparator toolStripSeparator3;
        private RadioButton raMultiURule;
        private RadioButton raCustomURule;
        private RadioButton raSingleURule;
        private Panel panelOneUrl;
        private Button butNurlRule;
        private TextBox txtNUrlRule;
        private Label label3;
        private SoukeyControl.CustomControl.cMyListview listGData;
        private RadioButton raRegex;
        private RadioButton raRule;
        private RadioButton raXPath;
        private Label label4;
        private Panel panelXPath;
        private Button butXPathGDataRule;
        private TextBox txtGRule;
        private Label label5;
        private TextBox txtGName;
        private Button cmdDelGData;
        private Button cmdAddGData;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private TextBox txtPageOverFlag;
        private Label label6;
        private RadioButton raCustomOverFlag;
        private RadioButton raBrowserOverFlag;
        private Panel pannelConfig;
        private Panel panel3;
        private RadioButton raDownloadData;
        private RadioButton raGTextData;
        private ColumnHeader columnHeader3;
        private TextBox txtPwd;
        private Label label9;
        private Button butSelectPwdXPath;
        private TextBox txtPwdXPath;
        private Label label10;
        private TextBox txtUser;
        private Label label8;
        private Button butSelectUserXPath;
        private TextBox txtUserXPath;
        private Label label7;
        private Button butSelectVCodeXPath;
        private TextBox txtVCodeXPath;
        private Label label12;
        private RadioButton raPluginVCode;
        private RadioButton raCustomVCode;
        private RadioButton raNoneVCode;
        private TabPage OpElem;
        private RadioButton raClick;
        private RadioButton raSelect;
        private RadioButton raInput;
        private Panel pannelClick;
        private Label label13;
        private Button cmdClickElem;
        private TextBox txtClickElem;
        private Label label14;
        private Button butSelectClickVCodeXPath;
        private TextBox txtLoginButXpath;
        private TextBox txtClickGetVCode;
        private CheckBox isClickVCode;
        private Panel panelInput;
        private TextBox txtInputValue;
        private Label label16;
        private Button cmdInputElem;
        private TextBox txtInputXPath;
        private Label label15;
        private TabPage JumpStep;
        private RadioButton raLoopStep;
        private RadioButton raJumpStep;
        private Panel panel1;
        private NumericUpDown udEndStep;
        private Label label17;
        private NumericUpDown udStartStep;
        private RadioButton raJumpClick;
        private RadioButton raJumpSelect;
        private RadioButton raJumpInput;
        private Panel panel4;
        private Button butJumpSelectElem;
        private TextBox txtJumpElem;
        private Label label18;
        private Label label19;
        private RadioButton raJumpErrNextStep;
        private RadioButton raJumpIgnroErr;
        private TabPage SaveDB;
        private RadioButton raSaveDB;
        private RadioButton raSaveFile;
        private Panel panelSaveFile;
        private Panel panelSaveDB;
        private RadioButton raOracle;
        private RadioButton raSqlServer;
        private RadioButton raMySql;
        private RadioButton raSqlite;
        private RadioButton raSaveWord;
        private RadioButton raSaveCSV;
        private RadioButton raSaveExcel;
        private RadioButton raSaveTxt;
        private RadioButton raSavePlugin;
        private Panel panelSavePlugin;
        private Button button13;
        private ComboBox comTableName;
        private TextBox txtInsertSql;
        private Label label20;
        private Button button12;
        private TextBox txtDataSource;
        private Label label21;
        private Label label22;
        private Button cmdInsertFileDate;
        private TextBox txtFileName;
        private Button cmdBrowser;
        private Label label23;
        private CheckBox isGatherList;
        private TabPage PauseRun;
        private Label label25;
        private NumericUpDown udMaxPause;
        private NumericUpDown udMinPause;
        private Label label24;
        private TextBox txtLoginedUrl;
        private Label label11;
        private Button butSelectLoginXPath;
        private GeckoWebBrowser MyBrowser;
        private Panel panelNormal;
        private TextBox txtEnd;
        private Label label28;
        private TextBox txtStart;
        private Label label27;
        private ToolStripButton toolMenuSource;
        private Panel panelRegex;
        private TextBox txtRegex;
        private Label label29;
        private Button butCreateSql;
        private Button butOpenUrlSave;
        private GroupBox groupBox2;
        private TextBox txtOpenUrlName;
        private Label label30;
        private Button butGetUrlSave;
        private GroupBox groupBox3;
        private Label label31;
        private TextBox txtGetUrlName;
        private RadioButton raRuleGetUrls;
        private Panel panelCustomUrl;
        private Button button2;
        private ListBox listUrls;
        private Label label32;
        private TextBox txtLoginName;
        private Button butLoginSave;
        private GroupBox groupBox4;
        private Label label33;
        private Panel panelRuleUrl;
        private TextBox txtGetEnd;
        private Label label37;
        private Label label36;
        private Label label35;
        private TextBox txtGetStart;
        private TextBox txtIncludeUrl;
        private Label label34;
        private TextBox txtGetRegex;
        private Label label39;
        private Label label38;
        private TextBox txtGetDataName;
        private Button butGetDataSave;
        private GroupBox groupBox5;
        private Label label40;
        private TextBox txtElemOPName;
        private Button butElemOP;
        private GroupBox groupBox6;
        private Label label41;
        private TextBox txtStepJumpName;
        private Button butStepJump;
        private GroupBox groupBox7;
        private Label label42;
        private TextBox txtSaveDBName;
        private Button butSaveDB;
        private GroupBox groupBox8;
        private Label label43;
        private Label label45;
        private TextBox txtPauseStepName;
        private Button butPauseStep;
        private GroupBox groupBox1;
        private Label label44;
        private CheckBox checkBox1;
        private TextBox txtLoginUrl;
        private Label label47;
        private RadioButton raMutilClick;
        private Panel panelSelect;
        private TextBox txtSelectElem;
        private Label label48;
        private Button cmdSelectElem;
        private TextBox txtSelectValue;
        private Label label49;
        private Button cmdSelectValue;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem rmenuCancelCapture;
        private ToolStripButton toolMenuVariable;
        private SoukeyControl.CustomControl.cMyListview listElemInput;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private Button cmdDelElemInput;
        private Button cmdAddElemInput;
        private Button button4;
        private Label label53;
        private Label label51;
        private RadioButton raJumpLoopInputElem;
        private Button butJumpSelectValue;
        private TextBox txtJumpElemValue;
        private Label label52;
        private Panel panel2;
        private Label label46;
        private NumericUpDown udOpStep;
        private Label label50;
        private ColumnHeader columnHeader6;
        private ComboBox comInputValueType;
        private ComboBox comJumpInputType;
        private Label label54;
        private TextBox txtInputXPathIFrame;
        private Label label55;
        private ColumnHeader columnHeader7;
        private Label label2;
        private TextBox txtClickElemIFrame;
        private Label label56;
        private ToolStripButton toolMenuClear;
        private Button butSelectVCodeImgXPath;
        private TextBox txtVCodeImg;
        private Label label57;
        private Panel panelLogin;
        private VScrollBar ScrollLogin;
        private Panel panelFLogin;
        private Panel panelFGetData;
        private Panel panelGetData;
        private VScrollBar ScrollGetData;
        private TabPage pageScroll;
        private TextBox txtPageScrollStepName;
        private Button butPageScrollStep;
        private GroupBox groupBox9;
        private Label label26;
        private RadioButton raPageScrollMiddle;
        private RadioButton raPageScrollBottom;
        private NumericUpDown udPageScrollCount;
        private Label label58;
        private Label label60;
        private NumericUpDown udPageScrollInterval;
        private Label label59;
        private SaveFileDialog saveFileDialog1;
        private TabPage pageMergeData;
        private TextBox txtMergeDataStepName;
        private Button butMergeDataStep;
        private GroupBox groupBox10;
        private Label label61;
        private Label label62;
        private RadioButton raMergeDataPK;
        private RadioButton raMergeDataNormal;
        private NumericUpDown nMData2;
        private NumericUpDown nMData1;
        private Label label63;
        private Label label65;
        private Label label64;
        private TextBox txtPK;
        private Panel panel5;
        private TextBox txtOverFlag;
        private RadioButton raOverDeault;
        private RadioButton raOverFlag;
        private SplitContainer splitContainer3;
        private RadioButton raGatherTable;
        private RadioButton raGather;
        private Panel panel6;
        private NumericUpDown udSpecifyCount;
        private RadioButton raJumpSpecifyCount;
        private RadioButton raGTextAndImg;
        private Button cmdEditGData;
        private RadioButton raMergeGatherData;
        private Button cmdGetEnd;
        private Button cmdGetStart;
        private ContextMenuStrip rmenuStartWildcard;
        private ToolStripMenuItem rmenuStartWildcardNum;
        private ToolStripMenuItem rmenuStartWildcardLetter;
        private ToolStripMenuItem rmenuStartWildcardAny;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem rmenuStartWildcardRegex;
        private ContextMenuStrip rmenuEndWildcard;
        private ToolStripMenuItem rmenuEndWildcardNum;
        private ToolStripMenuItem rmenuEndWildcardLetter;
        private ToolStripMenuItem rmenuEndWildcardAny;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem rmenuEndWildcardRegex;
        private Label label66;
        private TextBox txtCustomLetter;
        private CheckBox checkBox6;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private CheckBox checkBox7;

        /// <summary>
        /// Opens the form for a task object that already exists. Unlike the name-based constructor,
        /// it adds no step nodes to treeStep, so the tree starts empty here.
        /// </summary>
        public frmTask(cTask nTask)
        {
            // The Gecko runtime is initialized before InitializeComponent, because a
            // GeckoWebBrowser cannot be created until XPCOM is running. JavaScript is then
            // switched on through the user preferences. This constructor sets the preference
            // without checking IsInitialized.
            Xpcom.Initialize(Program.g_xulPath);
            GeckoPreferences.User["javascript.enabled"] = true;

            InitializeComponent();
            m_Task = nTask;

            // The window title is the task name followed by a resource suffix.
            this.Text = m_Task.TaskName + cResource.frmTask_Str002;//"任务";
            // Detaches every tab page so that the editor starts with no tabs shown.
            SetNullTab();
            // CloseTab clears a closed page's controls and collapses the panel once the last tab
            // has gone.
            tabControl1.CloseTab += new EventHandler<SoukeyControl.CustomControl.cCloseTabEvent>(CloseTab);
            // Collapsed at start; CloseTab collapses it again whenever the tab count drops to
            // zero.
            splitContainer2.Panel2Collapsed = true;

            // Each subscription uses +=, so every constructor call adds the five browser handlers
            // once for this instance.
            MyBrowser.ReadyStateChange += wb_CommandStateChange;
            MyBrowser.StatusTextChanged += wb_StatusTextChange;
            MyBrowser.ProgressChanged += wb_ProgressChange;
            MyBrowser.DocumentCompleted += wb_NavigateComplete2;
            MyBrowser.CreateWindow += wb_NewWindow;
            // Fills the two input-type combo boxes. This must run after InitializeComponent,
            // because the combo boxes must already exist.
            IniData();
        }

        /// <summary>
        /// Opens a task by name. It loads the task from the project path and rebuilds the step tree
        /// from the task's steps.
        /// </summary>
        public frmTask(string tName)
        {
            Xpcom.Initialize(Program.g_xulPath);
            // The preference is written only when XPCOM reports that it started.
            if (Xpcom.IsInitialized)
            {
                GeckoPreferences.User["javascript.enabled"] = true;
            }

            InitializeComponent();
            try
            {
                // Any exception from loading the task is rethrown as a SoukeyException. The
                // original message is placed between two resource strings, and the rest of the
                // constructor does not run.
                m_Task = new cTask(Program.getPrjPath(), tName);
            }
            catch (Exception error)
            {
                throw (new SoukeyCommon.SoukeyException(cResource.frmTask_Str003+error.Message+cResource.frmTask_Str004));//"打开任务时出错,应用程序将关闭!详细信息:"+ error.Message+"!"
            }
            #region 根据XML生成树形
            // Steps are sorted before the tree is built, because a sub-step's parent node is
            // looked up by key and has to be in the tree before its children are added.
            m_Task.steps.Sort();
            for (int i = 0; i < m_Task.steps.Count; i++)
            {
                TreeNode mNode = new TreeNode();
                // The node key is the step index string. This lets sub-steps find their parent
                // later through treeStep.Nodes[key].
                mNode.Name = m_Task.steps[i].StepIndex.ToString();
                int m;
                // A whole step number shows only the step name. A sub-step index gets the loop-end
                // prefix from the resources put in front.
                if (Regex.IsMatch(m_Task.steps[i].StepIndex.ToString(), @"^\d+$"))
                {
                    mNode.Text = m_Task.steps[i].StepName;
                }
                else
                {
                    mNode.Text = cResource.frmTask_Str005 + m_Task.steps[i].StepIndex + cResource.frmTask_Str006 + m_Task.steps[i].StepName;  //"循环结束步骤";
                }
                // Image 1 is shown when the node is not selected and image 0 when it is selected.
                mNode.ImageIndex = 1;
                mNode.SelectedImageIndex = 0;

                #region 构建树形
                // Only an index of the form digits.digits is treated as a sub-step. For example,
                // "2.1" gives m = 2, and the node goes under the root node whose key is "2". Any
                // other string, such as "3" or "2.1.3", is added at root level.
                if (Regex.IsMatch(m_Task.steps[i].StepIndex.ToString(), @"^\d+\.\d+$"))
                {
                    // Takes the text before the first dot and parses it as the parent step number.
                    // The regex above guarantees that the text is all digits.
                    m = int.Parse(m_Task.steps[i].StepIndex.ToString().Substring(0, m_Task.steps[i].StepIndex.ToString().IndexOf(".")));
                    // The indexer returns the root node whose Name equals the key. Only root nodes
                    // are searched, so a sub-step always hangs directly under a top-level step.
                    treeStep.Nodes[m.ToString()].Nodes.Add(mNode);
                }
                else
                {
                    treeStep.Nodes.Add(mNode);
                }
                #endregion
            }
            #endregion
            // Expands every node so that all sub-steps are visible when the form opens.
            treeStep.ExpandAll();
            this.Text = m_Task.TaskName + cResource.frmTask_Str002;//"任务";
            SetNullTab();
            tabControl1.CloseTab += new EventHandler<SoukeyControl.CustomControl.cCloseTabEvent>(CloseTab);
            splitContainer2.Panel2Collapsed = true;

            MyBrowser.ReadyStateChange += wb_CommandStateChange;
            MyBrowser.StatusTextChanged += wb_StatusTextChange;
            MyBrowser.ProgressChanged += wb_ProgressChange;
            MyBrowser.DocumentCompleted += wb_NavigateComplete2;
            MyBrowser.CreateWindow += wb_NewWindow;

            IniData();
        }

        /// <summary>
        /// Both combo boxes get the same three resource entries in the same order, and each starts
        /// on the first entry. Code that reads SelectedIndex depends on this order, so any entry
        /// added or moved must be changed in both lists.
        /// </summary>
        private void IniData()
        {
            comInputValueType.Items.Add(cResource.frmTask_Str013);
            comInputValueType.Items.Add(cResource.frmTask_Str073);
            comInputValueType.Items.Add(cResource.frmTask_Str014);
            comInputValueType.SelectedIndex = 0;
            comJumpInputType.Items.Add(cResource.frmTask_Str013);
            comJumpInputType.Items.Add(cResource.frmTask_Str073);
            comJumpInputType.Items.Add(cResource.frmTask_Str014);
            comJumpInputType.SelectedIndex = 0;
        }

        /// <summary>
        /// Each control on the closing page is disposed before the page is closed through the
        /// custom tab control. When the last page goes, the panel is collapsed again, which matches
        /// the state set in the constructors.
        /// </summary>
        private void CloseTab(object sender, SoukeyControl.CustomControl.cCloseTabEvent e)
        {
            for (int i = 0; i < tabControl1.TabPages[e.Index].Controls.Count; i++)
            {
                if (tabControl1.TabPages[e.Index].Controls[i] != null)
                {
                    tabControl1.TabPages[e.Index].Controls[i].Dispose();
                }
            }
            tabControl1.CloseTabPage(e.Index);
            // Uses the count taken after CloseTabPage, so the panel collapses only once no tabs
            // remain.
            if (tabControl1.TabPages.Count == 0)
            {
                splitContainer2.Panel2Collapsed = true;
            }
        }

        //初始化标签页
        private void SetNullTab()
        {
            // Setting Parent to null removes the page from TabPages, so the count falls by one on
            // each pass and the loop ends. The pages are only detached, not disposed, and they
            // stay referenced by their fields.
            while (tabControl1.TabPages.Count > 0)
            {
                tabControl1.TabPages[0].Parent = null;
            }
        }
        //设置browser的url

        private void GotoUrl(string url)
        {
            // Hands the address to the Gecko browser. Loading runs asynchronously, and its
            // progress and completion come back through the browser events hooked in the
            // constructors.
            MyBrowser.Navigate(url);
        }


        //调整窗体大小

        private void frmTask_Resize(object sender, EventArgs e)
        {
            // The address box is kept 200 pixels narrower than the browser panel. For example, a
            // panel 900 pixels wide gives a box 700 pixels wide.
            nUrl.Width = splitContainer2.Panel1.Width - 200;
            // The two scroll bar ranges depend on panel heights, so they are recomputed after
            // every resize.
            ScrollResize();
        }

        /// <summary>
        /// Repeats the same rule for the login panel pair and then for the data-gathering panel
        /// pair. The scroll maximum is set to the height gap between the two panels, or to 0 when
        /// no gap is measured that way.
        /// </summary>
        private void ScrollResize()
        {

            // This branch runs only when panelFLogin is no taller than panelLogin, so the
            // subtraction below is never negative. For example, heights of 600 and 450 give a
            // Maximum of 150.
            if (this.panelFLogin.Height <= this.panelLogin.Height)
            {
                ScrollLogin.Maximum = panelLogin.Height - panelFLogin.Height;
                // LargeChange is set to 10 only when the range is larger than 10; otherwise it
                // keeps whatever value it had before.
                if (ScrollLogin.Maximum > 10)
                {
                    ScrollLogin.LargeChange = 10;

                }
                ScrollLogin.Minimum = 0;
            }
            else
            {
                // Both bounds are zero, which leaves the scroll bar with no range to move through.
                ScrollLogin.Maximum = 0;
                ScrollLogin.Minimum = 0;
            }


            // Same rule as for the login panels, applied to panelGetData and panelFGetData.
            if (this.panelFGetData.Height <= this.panelGetData.Height)
            {
                ScrollGetData.Maximum = panelGetData.Height - panelFGetData.Height;
                if (ScrollGetData.Maximum > 10)
                {
                    ScrollGetData.LargeChange = 10;

                }
                ScrollGetData.Minimum = 0;
            }
            else
            {
                ScrollGetData.Maximum = 0;
                ScrollGetData.Minimum = 0;
            }
        }

        //增加一个新的步骤
        private void toolMenuAddStep_Click(object sender, EventArgs e)
        {

            // The toolbar button and any other caller share AddStepInfo, so adding a step behaves
            // the same from every entry point.
            AddStepInfo();

        }

        //增加一个新的步骤
        private void AddStepInfo()
        {
            // A new dialog is created on each call. The step it builds is returned through the
            // rStep delegate, which points at AddStep on this form.
            frmAddStep dfrmAddStep = new frmAddStep();
            dfrmAddStep.rStep = new frmAddStep.ReturnStep(AddStep);
            // ShowDialog blocks until the dialog closes, so AddStep has already been called, if at
            // all, before the next line runs.
            dfrmAddStep.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // to release its handles.
            dfrmAddStep.Dispose();
        }

        //计算树形结构所有节点个数

        private int CalcNodes()
        {
            // Counts the root nodes plus their direct children. This covers the two levels that
            // the constructor builds. For example, three steps where one has two sub-steps give 3
            // + 2 = 5. Any deeper node would not be counted.
            int n = treeStep.Nodes.Count;
            for (int i = 0; i < treeStep.Nodes.Count; i++)
            {
                n = n + treeStep.Nodes[i].Nodes.Count;
            }
            return n;
        }
    }
}

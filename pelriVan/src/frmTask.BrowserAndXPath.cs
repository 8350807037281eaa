/*
 * Lets the task editor add collection steps and build XPath expressions by clicking in an embedded
 * Gecko browser. AddStep creates a cStep of the chosen type, appends it to m_Task.steps, shows
 * that step's settings tab and adds a node to treeStep. Toggling the XPath button subscribes DOM
 * mouse handlers. Each click then computes a positional XPath with GetXpath and writes it into the
 * control named by activeControl, found through FindControl, or into a URL list, with
 * m_MouseDownCount, m_isMultiSelect and m_isDoubleSelect choosing the case. Browser events update
 * the address box and raise the progress and status events, and SaveTask copies list URLs into the
 * current step before m_Task.Save.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WeifenLuo.WinFormsUI.Docking;
using SoukeyCommon;
using Gecko;
using Gecko.Events;
using Microsoft.Win32;
using SoukeyControl;
using System.Drawing;
using lordaRen.DataAccess;

namespace pelriVan
{
    /// <summary>
    /// 采集任务编辑窗口
    /// </summary>
    public partial class frmTask : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        #region 定义新窗口需要用到的方法

        #region 增加步骤


        /// <summary>
        /// 增加采集步骤
        /// </summary>
        private void AddStep(string stepCode)
        {
            // Showing the lower panel makes room for the settings tab that the chosen case
            // attaches below.
            splitContainer2.Panel2Collapsed = false;

            // The previously selected node gets the unselected icon and gives up the selection, so
            // the new step's name, set below, does not rename it.
            if (treeStep.SelectedNode != null)
            {
                treeStep.SelectedNode.ImageIndex = 1;
                treeStep.SelectedNode.SelectedImageIndex = 1;
                treeStep.SelectedNode = null;
            }
            //将所有tab页面设为不可见
            SetNullTab();
            //序列号加1
            int m = treeStep.Nodes.Count + 1;
            //快速获取步骤数量
            m_CurIndex = CalcNodes();

            //声明采集任务
            lordaRen.Task.cStep step = new lordaRen.Task.cStep();
            // int.Parse throws FormatException for a non-numeric code. Codes without a case, JumpOP
            // among them, add nothing to m_Task.steps, yet a tree node is still created below.
            switch (int.Parse(stepCode))
            {
                //打开网页
                case (int)lordaRen.cGlobal.Step.OpenUrl:
                    // Attaching the tab page to tabControl1 makes it visible again after
                    // SetNullTab hid every page. Each case follows the same pattern: build the
                    // step object, fill the shared cStep, append it to m_Task.steps, then reset
                    // the tab's inputs to defaults.
                    OpenUrl.Parent = this.tabControl1;
                    lordaRen.Task.cStepOpenUrl opUrl = new lordaRen.Task.cStepOpenUrl();
                    // StepIndex is one-based and counts top-level nodes only: with 3 nodes already
                    // in treeStep, m is 4, and the same 4 becomes the node's Name below.
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.OpenUrl;
                    step.StepName = cGlobal.openUrlStepName;
                    step.Step = opUrl;
                    m_Task.steps.Add(step);
                    this.txtOpenUrlName.Text = cGlobal.openUrlStepName;
                    this.txtUrl.Text = "";
                    raBrowserOverFlag.Checked = true;
                    this.txtPageOverFlag.Text = "";
                    break;
                //识别列表
                case (int)lordaRen.cGlobal.Step.GetUrls:
                    GetUrls.Parent = this.tabControl1;
                    lordaRen.Task.cStepGetUrls getUrls = new lordaRen.Task.cStepGetUrls();
                    // A new list step starts in single-URL mode, matching raSingleURule, which is
                    // checked below.
                    getUrls.gUrlType = lordaRen.cGlobal.GetUrlType.SingleUrl;
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.GetUrls;
                    step.StepName = cGlobal.getUrlsStepName;
                    step.Step = getUrls;
                    m_Task.steps.Add(step);
                    this.txtGetUrlName.Text = cGlobal.getUrlsStepName;
                    this.raSingleURule.Checked = true;
                    // The list box is cleared so URLs shown for an earlier step are not carried
                    // into this one and later copied into it by SaveTask.
                    listUrls.Items.Clear();
                    txtNUrlRule.Text = "";
                    raOverDeault.Checked = true;
                    txtOverFlag.Text = "";
                    break;
                //采集数据
                case (int)lordaRen.cGlobal.Step.GetData:
                    GetData.Parent = tabControl1;
                    lordaRen.Task.cStepGetData getData = new lordaRen.Task.cStepGetData();
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.GetData;
                    step.Step = getData;
                    step.StepName = cGlobal.getDataStepName;
                    m_Task.steps.Add(step);
                    //显示名称
                    txtGetDataName.Text = cGlobal.getDataStepName;
                    break;
                //登录步骤
                case (int)lordaRen.cGlobal.Step.Login:
                    Login.Parent = this.tabControl1;
                    lordaRen.Task.cStepLogin login = new lordaRen.Task.cStepLogin();
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.Login;
                    step.Step = login;
                    step.StepName = cGlobal.loginStepName;
                    m_Task.steps.Add(step);
                    //显示名称
                    this.txtLoginName.Text = cGlobal.loginStepName;
                    break;
                //元素操作
                case (int)lordaRen.cGlobal.Step.ElementOP:
                    OpElem.Parent = this.tabControl1;
                    lordaRen.Task.cStepOpElem elem = new lordaRen.Task.cStepOpElem();
                    // A new element step starts as an input operation.
                    elem.opType = lordaRen.cGlobal.ElemOpType.Input;
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.ElementOP;
                    step.Step = elem;
                    step.StepName = cGlobal.elementOpStepName;
                    m_Task.steps.Add(step);
                    //显示名称
                    this.txtElemOPName.Text = cGlobal.elementOpStepName;
                    break;
                //跳转步骤
                case (int)lordaRen.cGlobal.Step.JumpStep:
                    JumpStep.Parent = this.tabControl1;
                    lordaRen.Task.cStepJump jump = new lordaRen.Task.cStepJump();
                    // All three step numbers start at 1, the first step, so they lie inside the
                    // up-down ranges set below.
                    jump.jType = lordaRen.cGlobal.StepJumpType.为常数时相等则跳转;
                    jump.StartStep = 1;
                    jump.EndStep = 1;
                    jump.OpStep = 1;
                    //常数方式
                    jump.inputType = lordaRen.cGlobal.InputValueType.常数;
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.JumpStep;
                    step.Step = jump;
                    step.StepName = cGlobal.jumpStepName;
                    m_Task.steps.Add(step);
                    //显示名称
                    this.txtStepJumpName.Text = cGlobal.jumpStepName;
                    //执行起始步骤
                    udStartStep.Minimum = 1;
                    // The new jump step's node is added only after the switch, so Nodes.Count here
                    // counts the steps before it: with 4 nodes already in the tree, the start, end
                    // and target steps each range 1 to 4.
                    udStartStep.Maximum = treeStep.Nodes.Count;
                    //执行结束步骤
                    udEndStep.Minimum = 1;
                    udEndStep.Maximum = treeStep.Nodes.Count;
                    //跳转步骤
                    udOpStep.Minimum = 1;
                    udOpStep.Maximum = treeStep.Nodes.Count;
                    break;
                //保存数据
                case (int)lordaRen.cGlobal.Step.SaveDB:
                    SaveDB.Parent = this.tabControl1;
                    lordaRen.Task.cStepSaveDB saveDB = new lordaRen.Task.cStepSaveDB();
                    // SQL Server is the default storage type for a new save step.
                    saveDB.dbType = lordaRen.cGlobal.SaveDBType.SaveSqlServer;
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.SaveDB;
                    step.Step = saveDB;
                    step.StepName = cGlobal.saveDBStepName;
                    m_Task.steps.Add(step);
                    //显示名称
                    this.txtSaveDBName.Text = cGlobal.saveDBStepName;
                    break;
                //暂停
                case (int)lordaRen.cGlobal.Step.Pause:
                    PauseRun.Parent = this.tabControl1;
                    lordaRen.Task.cStepPause pause = new lordaRen.Task.cStepPause();
                    // A zero minimum and maximum interval means the new pause step waits no time
                    // until the user edits it.
                    pause.PauseMinInterval = 0;
                    pause.PauseMaxInterval = 0;
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.Pause;
                    step.Step = pause;
                    step.StepName = cGlobal.pauseStepName;
                    m_Task.steps.Add(step);
                    //显示名称
                    this.txtPauseStepName.Text = cGlobal.pauseStepName;
                    break;
                //清除Cookie
                case (int)lordaRen.cGlobal.Step.ClearCookie:
                    // Clearing cookies has no settings tab, so no tab page is attached and only
                    // the step is recorded.
                    lordaRen.Task.cStepClearCookie clearCookie = new lordaRen.Task.cStepClearCookie();
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.ClearCookie;
                    step.Step = clearCookie;
                    step.StepName = cGlobal.clearCookieStepName;
                    m_Task.steps.Add(step);
                    break;
                //页面滚动
                case (int)lordaRen.cGlobal.Step.PageScroll:
                    this.pageScroll.Parent = this.tabControl1;
                    lordaRen.Task.cStepPageScroll pageScrollStep = new lordaRen.Task.cStepPageScroll();
                    // One scroll, the least udPageScrollCount allows, as the page shows below.
                    pageScrollStep.pScrollCount = 1;
                    // The middle scroll type matches raPageScrollMiddle, which is checked below.
                    pageScrollStep.pScrollType = lordaRen.cGlobal.ScollType.ScollMiddle;
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.PageScroll;
                    step.Step = pageScrollStep;
                    step.StepName = cGlobal.pageScrollStepName;
                    this.raPageScrollMiddle.Checked = true;
                    m_Task.steps.Add(step);
                    //显示名称
                    this.txtPageScrollStepName.Text = cGlobal.pageScrollStepName;
                    this.udPageScrollCount.Value = 1;
                    this.udPageScrollInterval.Value = 0;
                    break;

                //数据合并
                case (int)lordaRen.cGlobal.Step.MergeData:
                    this.pageMergeData.Parent = this.tabControl1;
                    lordaRen.Task.cStepMergeData mergeData = new lordaRen.Task.cStepMergeData();
                    step.StepIndex = m;
                    step.StepType = lordaRen.cGlobal.Step.MergeData;
                    step.Step = mergeData;
                    step.StepName = cGlobal.mergeDataStepName;
                    this.raMergeDataNormal.Checked = true;
                    m_Task.steps.Add(step);
                    //显示名称
                    this.txtMergeDataStepName.Text = cGlobal.mergeDataStepName;
                    // Both merge inputs start at 1 and the key text is emptied, so values from an
                    // earlier merge step do not carry over.
                    this.nMData1.Value = 1;
                    this.nMData2.Value = 1;
                    this.txtPK.Text = "";
                    break;

                default:
                    break;
            }

            TreeNode node = new TreeNode();
            node.Name = m.ToString();
            // The label joins the step prefix, the number and the type's display name, for example
            // prefix + "4:" + name for the fourth step.
            node.Text = cGlobal.constStepName + m.ToString() + ":" + lordaRen.cGlobal.ConvertName(int.Parse(stepCode));
            // Image 1 is the unselected icon and image 0 the selected one, the same pair the
            // previous selection was switched back to above.
            node.ImageIndex = 1;
            node.SelectedImageIndex = 0;
            // JumpOP nests the node under the last top-level node instead of adding a new one,
            // so at least one top-level node must already exist. It has no case in the switch, so
            // no cStep is added to m_Task.steps for it.
            if (int.Parse(stepCode) == (int)lordaRen.cGlobal.Step.JumpOP)
            {
                treeStep.Nodes[treeStep.Nodes.Count - 1].Nodes.Add(node);
            }
            else
            {
                treeStep.Nodes.Add(node);
            }
            // Selecting the new node gives it the selected icon and leaves it as the tree's
            // current step.
            treeStep.SelectedNode = node;
            // "true" marks unsaved changes; SaveTask sets it back to "false".
            isSave.Text = "true";
        }
        #endregion

        #region 工具栏


        /// <summary>
        /// 工具栏按钮时间：GO
        /// </summary>
        private void toolMenuGO_Click(object sender, EventArgs e)
        {
            // The GO button trims surrounding spaces from the address before navigating.
            GotoUrl(nUrl.Text.Trim());
        }

        #endregion


        /// <summary>
        /// 输入地址时回车跳转
        /// </summary>
        private void nUrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter navigates to the address box text as typed, without the trimming the GO button
            // applies.
            if (e.KeyCode == Keys.Return)
            {
                GotoUrl(nUrl.Text);
            }
        }
        #endregion

        #region Form Load & Close

        /// <summary>
        /// 窗口加载
        /// </summary>
        private void frmTask_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region 定义委托

        //定义委托
        private event EventHandler<cShowPageStateInfo> e_ShowPageStateInfo;
        /// <summary>
        /// The lock object serializes add and remove, so handlers subscribed from several threads
        /// are not lost while the delegate is combined.
        /// </summary>
        private readonly object e_ShowPageStateInfoLock = new object();
        /// <summary>
        /// Listeners receive the browser status text as it changes, raised from
        /// wb_StatusTextChange.
        /// </summary>
        public event EventHandler<cShowPageStateInfo> ShowPageStateInfo
        {
            add
            {
                lock (e_ShowPageStateInfoLock)
                {
                    e_ShowPageStateInfo += value;
                }
            }
            remove
            {
                lock (e_ShowPageStateInfoLock)
                {
                    e_ShowPageStateInfo -= value;
                }
            }
        }


        private event EventHandler<cShowProgressbar> e_ShowProgeessbar;

        private readonly object e_ShowProgeessbarLock = new object();
        /// <summary>
        /// Listeners receive progress updates from wb_ProgressChange and a final hide signal from
        /// wb_NavigateComplete2.
        /// </summary>
        public event EventHandler<cShowProgressbar> ShowProgeessbar
        {
            add
            {
                lock (e_ShowProgeessbarLock)
                {
                    e_ShowProgeessbar += value;
                }
            }
            remove
            {
                lock (e_ShowProgeessbarLock)
                {
                    e_ShowProgeessbar -= value;
                }
            }
        }
        #endregion

        #region 生产XPath按钮
        /// <summary>
        /// 地址工具栏菜单：生成Xpath
        /// </summary>
        private void toolMenuSelect_Click(object sender, EventArgs e)
        {
            // Checked is set by SelectXPath and cleared by CancelCapture, so each click switches
            // to the other state.
            if (!toolMenuSelect.Checked)
            {
                toolMenuSelect.Text = "取消生成Xpath";
                SelectXPath();
            }
            else
            {
                toolMenuSelect.Text = "生成Xpath";
                CancelCapture();
            }
        }

        /// <summary>
        /// 开始生产Xpath
        /// </summary>
        private void SelectXPath()
        {
            // With no document loaded, nothing is subscribed and Checked stays false.
            if (MyBrowser.Document == null) return;
            this.MyBrowser.DomMouseMove += new EventHandler<DomMouseEventArgs>(Document_MouseMove);
            this.MyBrowser.DomMouseOver += new EventHandler<DomMouseEventArgs>(Document_MouseOver);
            this.MyBrowser.DomMouseDown += new EventHandler<DomMouseEventArgs>(this.Document_MouseDown);

            // The browser's handle is passed through GetWindow twice, and the window found is kept
            // in m_hwnd, which Document_MouseOver invalidates.
            m_hwnd = this.MyBrowser.Handle;
            m_hwnd = GetWindow(m_hwnd, 5u);
            m_hwnd = GetWindow(m_hwnd, 5u);

            // Any earlier pen is disposed before a new one is made, so repeated starts keep only
            // one pen.
            if (m_browserPen != null)
                m_browserPen.Dispose();
            m_browserPen = new Pen(Color.Navy, 2);

            toolMenuSelect.Checked = true;
            m_isBlocking = true;
        }

        /// <summary>
        /// 取消生成Xpath
        /// </summary>
        private void CancelCapture()
        {
            // Removal works because a delegate built from the same target and method equals the
            // one that was added.
            this.MyBrowser.DomMouseOver -= new EventHandler<DomMouseEventArgs>(Document_MouseOver);
            this.MyBrowser.DomMouseMove -= new EventHandler<DomMouseEventArgs>(Document_MouseMove);
            this.MyBrowser.DomMouseDown -= new EventHandler<DomMouseEventArgs>(this.Document_MouseDown);

            toolMenuSelect.Checked = false;
            // Resetting the click count and both selection modes means the next capture starts at
            // its first click.
            m_MouseDownCount = 0;
            m_isMultiSelect = false;
            m_isDoubleSelect = false;
            m_isBlocking = false;
        }

        /// <summary>
        /// 获得活动控件
        /// </summary>
        private Control GetActiveControl(Control parent)
        {

            // Depth-first search: a control with children is searched, and only a childless
            // TabControl is returned itself. The first match wins, and null means none was found.
            foreach (Control childControl in parent.Controls)
            {//the condtion for Form to break the loop
                if (childControl.Controls.Count != 0)
                {
                    Control find = GetActiveControl(childControl);
                    if (find != null)
                        return find;
                }
                else
                {
                    if (childControl is TabControl)
                    {
                        return childControl;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获得控件的屏幕坐标
        /// </summary>
        private Point GetScreenCordinates(GeckoHtmlElement obj)
        {
            // Starts from the element's own offsets. Each offset is relative to its offset parent,
            // so summing along the chain gives a position relative to the outermost offset root.
            Point point = new Point();
            point.X = obj.OffsetLeft;
            point.Y = obj.OffsetTop;
            // The loop has no other exit. The walk ends at the first exception, for example when
            // OffsetParent is null, and returns the sum so far. Each pass adds the offset parent's
            // offsets, then moves to that offset parent.
            bool more = true;
            while (more)
            {
                try
                {
                    point.X = point.X + obj.OffsetParent.OffsetLeft;
                    point.Y = point.Y + obj.OffsetParent.OffsetTop;
                    obj = obj.OffsetParent;
                }
                catch (Exception)
                {
                    break;
                }
            }
            return point;
        }

        /// <summary>
        /// 鼠标经过控件时画出矩形框
        /// </summary>
        private void Document_MouseOver(object sender, DomMouseEventArgs e)
        {
            // Invalidates a rectangle the size of the browser on m_hwnd without erasing the
            // background, so the area is repainted while the pointer moves over elements.
            tagRECT aaa = new tagRECT(0, 0, this.MyBrowser.Width, this.MyBrowser.Height);
            InvalidateRect(m_hwnd, ref aaa, false);
        }

        /// <summary>
        /// 鼠标在控件点击时生成Xpath
        /// </summary>
        private void Document_MouseDown(object sender, DomMouseEventArgs e)
        {
            // The full positional XPath of the clicked element is computed, and the click is
            // counted before any mode is checked.
            string xpath = GetXpath(e.Target.CastToGeckoElement());                           //获取选择区域Xpath
            m_MouseDownCount++;

            // Multi-select appends each clicked path to the list box and to the current step's
            // UrlList, which assumes the current step is a list-extraction step. Capture stays on
            // for further clicks.
            if (m_isMultiSelect)
            {
                Control c = FindControl(this, this.activeControl);
                if (c.GetType().Name.ToLower() == "listbox")
                {
                    ((ListBox)c).Items.Add(xpath);
                    ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).UrlList.Add(xpath);
                    isSave.Text = "true";
                }
            }
            else
            {
                // Single select writes the path into the target control and ends capture after one
                // click.
                if (!m_isDoubleSelect)
                {
                    if (!string.IsNullOrEmpty(activeControl))
                    {
                        Control c2 = FindControl(this, this.activeControl);
                        c2.Text = xpath;
                        this.CancelCapture();
                    }
                }
                else
                {
                    // Double select: the first click writes its path, and the second either
                    // replaces the text, for nGetDataPoint, or combines the earlier text with the
                    // new path through cTool.GetXpathParaString. CancelCapture then resets the
                    // count to 0.
                    if (m_isDoubleSelect && m_MouseDownCount == 2)
                    {
                        if (!string.IsNullOrEmpty(activeControl))
                        {
                            Control c2 = FindControl(this, this.activeControl);
                            if (c2.Name == "nGetDataPoint")
                            {
                                c2.Text = xpath;
                            }
                            else
                            {
                                string oldText = c2.Text;
                                c2.Text = cTool.GetXpathParaString(oldText, xpath);
                            }
                        }
                        this.CancelCapture();
                    }
                    else
                    {
                        if (m_isDoubleSelect && m_MouseDownCount < 2)
                        {
                            if (!string.IsNullOrEmpty(activeControl))
                            {
                                Control c2 = FindControl(this, this.activeControl);
                                c2.Text = xpath;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 显示Xpath到目标文本框
        /// </summary>
        private string ShowXPath(GeckoNode node)
        {
            // Writes the node's path into the target control according to the selection mode and
            // returns the control's text. With a double select at count 1 the text is left
            // unchanged but still returned.
            string result = "";
            Control c = FindControl(this, this.activeControl);
            if (c != null)
            {
                if (m_isDoubleSelect && m_MouseDownCount == 2)
                {
                    string initString = c.Text;
                    string xpath = GetXpath(node);
                    c.Text = cTool.GetXpathParaString(initString, xpath);
                }
                else
                {
                    if (m_isDoubleSelect && m_MouseDownCount == 0)
                    {
                        c.Text = GetXpath(node);
                    }
                    else
                    {
                        if (!m_isDoubleSelect)
                        {
                            c.Text = GetXpath(node);
                        }
                    }
                }
                result = c.Text;
            }
            else
            {
                // When no control matches activeControl, the path is only returned and nothing is
                // written.
                result = GetXpath(node);
            }
            return result;
        }

        /// <summary>
        /// 智能Xpath
        /// </summary>
        public string GetSmallXpath(GeckoNode node)
        {
            // An attribute path is the path built for its OwnerDocument followed by /@ and the
            // attribute's name.
            if (node.NodeType == NodeType.Attribute)
            {
                return String.Format("{0}/@{1}", GetSmallXpath(((GeckoAttribute)node).OwnerDocument), node.LocalName);
            }
            if (node.ParentNode == null)
            {
                return string.Empty;
            }
            string id = ((GeckoHtmlElement)node).Id;

            if (!string.IsNullOrEmpty(id))
            {
                return string.Format("//*[@id=\"{0}\"]", id);
            }
            // The position is one plus the number of earlier siblings with the same local name,
            // which is how XPath counts an indexed step.
            int position = 1;
            for (GeckoNode sibling = node.PreviousSibling; sibling != null; sibling = sibling.PreviousSibling)
            {
                if (sibling.LocalName == node.LocalName)
                {
                    position++;
                }
            }
            return String.Format("{0}/{1}[{2}]", GetSmallXpath(node.ParentNode), node.LocalName, position);
        }

        /// <summary>
        /// 获取节点的完整Xpath
        /// </summary>
        public string GetXpath(GeckoNode node)
        {
            // The path is built bottom-up by recursion, and a node without a parent, such as the
            // document, contributes an empty prefix.
            if (node.NodeType == NodeType.Attribute)
            {
                return String.Format("{0}/@{1}", GetXpath(((GeckoAttribute)node).OwnerDocument), node.LocalName);
            }
            if (node.ParentNode == null)
            {
                return string.Empty;
            }
            int position = 1;
            for (GeckoNode sibling = node.PreviousSibling; sibling != null; sibling = sibling.PreviousSibling)
            {
                if (sibling.LocalName == node.LocalName)
                {
                    position++;
                }
            }
            // For the second div directly under body, the recursion gives /html[1]/body[1]/div[2],
            // with every step indexed even when it is the only one.
            return String.Format("{0}/{1}[{2}]", GetXpath(node.ParentNode), node.LocalName, position);
        }

        /// <summary>
        /// 递归所有控件查找指定控件
        /// </summary>
        private Control FindControl(Control con, string cName)
        {
            // Children are searched before each control's own name is compared, and the first
            // control found with the name is returned. Null means no control in the tree has it.
            for (int i = 0; i < con.Controls.Count; i++)
            {
                if (con.Controls[i].Controls.Count > 0)
                {
                    Control child = FindControl(con.Controls[i], cName);
                    if (child != null)
                    {
                        return child;
                    }
                }
                if (con.Controls[i].Name == cName)
                {
                    return con.Controls[i];
                }
            }

            return null;
        }

        #region 事件

        //------------- 事件
        /// <summary>
        /// 屏蔽所有弹出式新窗口
        /// </summary>
        private void wb_NewWindow(object sender, GeckoCreateWindowEventArgs e)
        {
            // The popup is cancelled and its address is loaded in the same browser instead.
            e.Cancel = true;
            GeckoWebBrowser webTest = sender as GeckoWebBrowser;
            webTest.Navigate(e.Uri);
        }

        /// <summary>
        /// 屏蔽所有弹出式新窗口
        /// </summary>
        private void wb_NewWindow2(object sender, GeckoCreateWindow2EventArgs e)
        {
            e.Cancel = true;
        }

        private void wb_BeforeNavigate2(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel)
        {
        }

        /// <summary>
        /// 显示进度条
        /// </summary>
        private void wb_ProgressChange(object sender, GeckoProgressEventArgs e)
        {
            // Progress is reported only when both values are positive. It is passed as visible,
            // with a minimum of 0, the maximum and the current value.
            if (e.CurrentProgress > 0 && e.MaximumProgress > 0)
            {
                if (this.e_ShowProgeessbar != null)
                {
                    this.e_ShowProgeessbar(this, new cShowProgressbar(true, 0, e.MaximumProgress, e.CurrentProgress));
                }
            }
        }


        private void wb_StatusTextChange(object sender, EventArgs e)
        {
            GeckoWebBrowser wb = sender as GeckoWebBrowser;
            // Listeners get the browser's current status text, and nothing is raised when no one
            // has subscribed.
            if (this.e_ShowPageStateInfo != null)
            {
                this.e_ShowPageStateInfo(this, new cShowPageStateInfo(wb.StatusText));
            }
        }



        private void wb_CommandStateChange(object sender, DomEventArgs e)
        {
        }

        private void wb_NavigateError(object pDisp, ref object URL, ref object Frame, ref object StatusCode, ref bool Cancel)
        {
            Cursor.Current = Cursors.Default;
        }

        private void wb_NavigateComplete2(object sender, GeckoDocumentCompletedEventArgs e)
        {
            GeckoWebBrowser wb = sender as GeckoWebBrowser;
            if (this.e_ShowProgeessbar != null)
            {
                // Once the document completes, the progress display is hidden with zeroed values,
                // and the address box shows the final URL, which may differ from the one requested
                // after redirects.
                this.e_ShowProgeessbar(this, new cShowProgressbar(false, 0, 0, 0));
            }
            this.nUrl.Text = wb.Url.ToString();
        }
        #endregion

        private void toolMenuBack_Click(object sender, EventArgs e)
        {
            MyBrowser.GoBack();
        }

        private void toolMenuForward_Click(object sender, EventArgs e)
        {
            MyBrowser.GoForward();
        }

        /// <summary>
        /// 点击浏览器中的链接时 URL变化
        /// </summary>
        private void webBrowser1_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The new window is cancelled and the browser's current address is loaded again
            // through GotoUrl.
            e.Cancel = true;

            // The whole address, with scheme, host and query, is navigated to.
            nUrl.Text = MyBrowser.Url.AbsoluteUri;

            GotoUrl(nUrl.Text);
        }


        #endregion

        /// <summary>
        /// 当手动修改URL时：注：当不能访问Url时（刷新报错等）原控件的URL会恢复 OriginalString
        /// </summary>
        private void txtUrl_TextChanged(object sender, EventArgs e)
        {
            //地址修改的时候

            //变换时过滤“？”后面的参数
            string txt = string.Empty;
            txt = txtUrl.Text;
            if (txt.IndexOf("?") > 0)
            {
                string[] s = Regex.Split(txt, "\\?", RegexOptions.IgnoreCase);
                txt = s[0];
            };
            nUrl.Text = txt;
            ((lordaRen.Task.cStepOpenUrl)m_Task.steps[m_CurIndex].Step).Url = txtUrl.Text;
            isSave.Text = "true";
        }

        /// <summary>
        /// 跳转到该页面
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Navigates to the full URL from the step's text box, query included.
            GotoUrl(txtUrl.Text);
        }

        private void isSave_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 保存
        /// </summary>
        private void toolMenuSave_Click(object sender, EventArgs e)
        {
            // Saving also ends any XPath capture in progress.
            SaveTask();
        }

        /// <summary>
        /// 保存任务
        /// </summary>
        private void SaveTask()
        {
            // URLs are copied into the step before m_Task.Save so they are stored with it, and
            // only when the current step is a list-extraction step. The list box holds the step's
            // whole list, so it replaces the stored one. m_CurIndex must be a valid index into
            // m_Task.steps.
            if (this.listUrls.Items.Count > 0 && m_Task.steps[m_CurIndex].StepType == lordaRen.cGlobal.Step.GetUrls)
            {
                ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).UrlList.Clear();
                for (int i = 0; i < this.listUrls.Items.Count; i++)
                {
                    ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).UrlList.Add(this.listUrls.Items[i].ToString());
                }
            }
            // Capture is cancelled after saving, so leftover handlers do not write into controls
            // once the task is stored.
            m_Task.Save();
            this.CancelCapture();
            this.isSave.Text = "false";
        }
    }
}

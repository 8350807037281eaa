/*
 * Turns the gather-rule editor fields into three linked records: a row in listGData, a gDataRule
 * on the step being edited, and either a Gather task variable (normal rules) or a numbered child
 * step in both treeStep and m_Task.steps (list rules). Deleting a rule removes those records
 * again, and the rule's name is the key that ties them together. Moving a top-level step up or
 * down swaps its number with its neighbour in the tree, then renumbers the matching steps and
 * their x.y child steps in m_Task.steps and re-sorts the list. Most handlers cast
 * m_Task.steps[m_CurIndex].Step to one step type and write a control's value straight into it.
 * Every change sets isSave.Text to "true", and the test launcher refuses to run until that flag is
 * cleared.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

using lordaRen;

using SoukeyResource.Lang;
using Lang = Soukey.Properties.Resources;

namespace pelriVan
{
    public partial class frmTask : DockContent
    {
        #region 采集数据规则
        
        /// <summary>
        /// 参数type表示对列表执行的操作类型，0：添加数据条目；1：修改数据条目
        /// </summary>
        /// <param name="type"></param>
        private void SaveGatherRule(int type)
        {
            // A blank or whitespace-only name stops the save before any list, rule or step
            // changes, because the trimmed name is the key every later lookup uses.
            if (txtGName.Text.Trim() == "")
            {
                MessageBox.Show(LangResource.frmDetail_EnterRule, "pelriVan", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtGName.Focus();
                return;
            }

            //采集常规数据
            if (raGather.Checked)
            {
                // A normal rule's row has three columns: the trimmed name, the label of the
                // checked data-type radio, and the rule text with its kind prefix.
                ListViewItem mylist = new ListViewItem();
                mylist.Text = txtGName.Text.Trim();
                if (raGTextData.Checked)
                {
                    mylist.SubItems.Add(Lang.txt_TextData);
                }
                else if (raDownloadData.Checked)
                {
                    mylist.SubItems.Add(Lang.txt_Download);
                }
                else if (raGTextAndImg.Checked)
                {
                    mylist.SubItems.Add(Lang.txt_TextAndImg);
                }
                // The kind prefix is kept in the stored rule text as well as in the row, so the
                // saved DataRule says which kind it is; for example, XPath text //div becomes
                // "XPath：//div".
                string RuleContent = txtGRule.Text;
                if (raXPath.Checked)
                {
                    RuleContent = "XPath：" + RuleContent + "";
                }
                else if (raRule.Checked)
                {
                    RuleContent = "起始规则：" + RuleContent + "";
                }
                else if (raRegex.Checked)
                {
                    RuleContent = "正则表达式：" + RuleContent + "";
                }

                mylist.SubItems.Add(RuleContent);

                //用以记录任务数据类型
                lordaRen.Task.gDataRule gRule = new lordaRen.Task.gDataRule();
                // gRule mirrors the row: the same trimmed name, the same prefixed text, and a
                // dType chosen by the same radio that picked the label column.
                gRule.ruleName = txtGName.Text.Trim();
                gRule.DataRule = RuleContent;
                if (raGTextData.Checked)
                {
                    gRule.dType = cGlobal.GatherDataType.Text;
                }
                else if (raDownloadData.Checked)
                {
                    gRule.dType = cGlobal.GatherDataType.DownLoad;
                }
                else if (raGTextAndImg.Checked)
                {
                    gRule.dType = cGlobal.GatherDataType.TextAndImg;
                }

                //0表示添加，1表示修改
                if (type == 0)
                {
                    // Adding appends to three places: the row, the current step's gDataRules (the
                    // cast requires the step at m_CurIndex to be a cStepGetData), and a Gather
                    // task variable of the same name. Names are not checked for duplicates, and
                    // the edit loops below rename every entry that has the old name.
                    listGData.Items.Add(mylist);

                    
                    ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules.Add(gRule);

                    //任务变量
                    lordaRen.Task.cVariable task_v = new lordaRen.Task.cVariable();
                    task_v.vType = cGlobal.VariableType.Gather;
                    task_v.vName = gRule.ruleName;
                    m_Task.Variable.Add(task_v);
                }
                else if (type == 1)
                {
                    // Edit mode overwrites the first selected row in place, so a row must be
                    // selected. txtGName.Tag must hold the rule's name as it was before the edit,
                    // because that old name is the key for finding the stored rule and variable.
                    listGData.SelectedItems[0].Text = mylist.Text;
                    listGData.SelectedItems[0].SubItems[1].Text = mylist.SubItems[1].Text;
                    listGData.SelectedItems[0].SubItems[2].Text = mylist.SubItems[2].Text;
                    //修改step.gDataItems[]中的采集数据规则
                    for (int i = 0; i < ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules.Count; i++)
                    {
                        // Each stored rule that carries the old name has its fields replaced one
                        // by one. The gDataRule object itself stays in the list, so the rule keeps
                        // its position.
                        if (((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[i].ruleName == txtGName.Tag.ToString())
                        {
                            ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[i].ruleName = gRule.ruleName;
                            ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[i].DataRule = gRule.DataRule;
                            ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[i].dType = gRule.dType;
                        }
                    }
                    //任务变量随规则改名
                    for (int i = 0; i < m_Task.Variable.Count; i++)
                    {
                        // Renaming the matching variables keeps each task variable named after its
                        // rule, which lets DelGData find it again by the new name.
                        if (m_Task.Variable[i].vName == txtGName.Tag.ToString())
                            m_Task.Variable[i].vName = gRule.ruleName;
                    }
                }
            }

            //采集列表数据
            else if (raGatherTable.Checked)
            {
                // A list rule's row shows the list-data title and a fixed description instead of
                // txtGRule's text, so the rule-kind radios play no part here.
                ListViewItem mylist = new ListViewItem();
                mylist.Text = txtGName.Text.Trim();

                mylist.SubItems.Add(Lang.frmTask_GatherListDataTitle);


                mylist.SubItems.Add("列表采集规则（列表循环部分XPath，循环区中结构一致数据项XPath）");

                //用以记录任务数据类型
                lordaRen.Task.gDataRule gRule = new lordaRen.Task.gDataRule();
                gRule.ruleName = txtGName.Text.Trim();
                // DataRule holds the same fixed description, so it is dType ChildTable, not this
                // text, that marks the rule as a list rule.
                gRule.DataRule = "列表采集规则（列表循环部分XPath，循环区中结构一致数据项XPath）";
                // ChildTable marks the rule as a list rule.
                gRule.dType = cGlobal.GatherDataType.ChildTable;

                //0表示添加，1表示修改
                if (type == 0)
                {

                    // Adding a list rule also creates a child step under the selected tree node,
                    // and that node must be the step being edited.
                    listGData.Items.Add(mylist);

                    ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules.Add(gRule);

                    //为当前步骤添加子节点，序号接在最后一个子步骤之后
                    int i = 1;
                    // The new child's number follows the last child's name. For a last child named
                    // 3.2, the digits after the dot give 2, so i becomes 3; with no children, i
                    // stays 1.
                    if (treeStep.SelectedNode.Nodes.Count > 0)
                        i = int.Parse(treeStep.SelectedNode.LastNode.Name.Substring(treeStep.SelectedNode.LastNode.Name.IndexOf(".") + 1)) + 1;
                    TreeNode childStepNode = new TreeNode();
                    // A child step's number is the parent's StepIndex plus one more than its last
                    // child's over ten, so a second child under step 3 gets 3.2. The node name is the
                    // float's own text, and later lookups compare it with StepIndex.ToString() or
                    // parse it back, so it must be built the same way as stp.StepIndex below.
                    childStepNode.Name = (m_Task.steps[m_CurIndex].StepIndex + ((float)i / 10)).ToString();
                    childStepNode.Text = txtGName.Text.Trim();
                    childStepNode.ImageIndex = 1;
                    childStepNode.SelectedImageIndex = 0;
                    treeStep.SelectedNode.Nodes.Add(childStepNode);
                    treeStep.SelectedNode.ExpandAll();

                    // The child step starts with an empty cStepGetData. It is appended at the end
                    // of m_Task.steps without sorting, so m_CurIndex still points at the parent.
                    lordaRen.Task.cStepGetData stepCtl = new lordaRen.Task.cStepGetData();

                    //将当前步骤添加到步骤集合里面
                    lordaRen.Task.cStep stp = new lordaRen.Task.cStep();
                    stp.StepIndex = m_Task.steps[m_CurIndex].StepIndex + ((float)i / 10);
                    stp.StepType = cGlobal.Step.GetData;
                    stp.Step = stepCtl;
                    stp.StepName = txtGName.Text.Trim();
                    m_Task.steps.Add(stp);

                }
                else if (type == 1)
                {
                    // Editing a list rule updates the row and the matching stored rules. dType
                    // stays ChildTable, and no task variable is touched, because list rules never
                    // added one.
                    listGData.SelectedItems[0].Text = mylist.Text;
                    listGData.SelectedItems[0].SubItems[1].Text = mylist.SubItems[1].Text;
                    listGData.SelectedItems[0].SubItems[2].Text = mylist.SubItems[2].Text;
                    //修改step.gDataItems[]中的采集数据规则
                    for (int i = 0; i < ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules.Count; i++)
                    {
                        if (((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[i].ruleName == txtGName.Tag.ToString())
                        {
                            ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[i].ruleName = gRule.ruleName;
                            ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[i].DataRule = gRule.DataRule;
                            ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[i].dType = gRule.dType;
                        }
                    }

                    //刷新步骤树
                    string tmp_name = string.Empty;
                    // tmp_name takes the Name (the step number) of the first child node that
                    // IsRuleSubStep matches against the old name. That node's label gets the
                    // untrimmed new name, while the step below gets the trimmed one.
                    string tmp_Index = string.Empty;
                    for (int i = 0; i < treeStep.SelectedNode.Nodes.Count; i++)
                    {
                        if (IsRuleSubStep(treeStep.SelectedNode.Nodes[i], txtGName.Tag.ToString()))
                        {
                            treeStep.SelectedNode.Nodes[i].Text = txtGName.Text;
                            tmp_name = treeStep.SelectedNode.Nodes[i].Name;
                            break;
                        }
                    }

                    //刷新步骤info
                    for (int i = 0; i < m_Task.steps.Count; i++)
                    {
                        // The rule's sub-step node must exist under the selected node, since
                        // tmp_name is parsed back to a float here and compared with each StepIndex
                        // to find the step to rename.
                        if (m_Task.steps[i].StepIndex == float.Parse(tmp_name))
                        {
                            m_Task.steps[i].StepName = txtGName.Text.Trim();
                            break;
                        }

                    }

                }
            }

            //初始化
            txtGName.Text = "";
            // The editor is reset after either branch. Clearing Tag drops the old-name key, and
            // the controls go back to normal-rule mode with every rule-kind option enabled.
            txtGName.Tag = "";
            txtGRule.Text = "";
            txtStart.Text = "";
            txtEnd.Text = "";
            txtRegex.Text = "";

            raGather.Checked = true;
            raGatherTable.Checked = false;

            isGatherList.Enabled = true;
            panel3.Enabled = true;
            raXPath.Enabled = true;
            raRule.Enabled = true;
            raRegex.Enabled = true;
            panelRegex.Enabled = true;
            panelNormal.Enabled = true;
            panelXPath.Enabled = true;
            // Disabling cmdEditGData means another row must be picked before the next edit-mode
            // save.
            cmdEditGData.Enabled = false;

            // "true" in isSave marks unsaved changes; toolMenuTest_Click refuses a test run while it
            // is set.
            isSave.Text = "true";
        }

        /// <summary>
        /// Whether a sub-step node belongs to the list rule of that name: one added in this session
        /// is labelled with the rule name, one in a reopened task with the label frmTask.cs gives it.
        /// </summary>
        private bool IsRuleSubStep(TreeNode subStep, string ruleName)
        {
            // The second form joins two resource strings around the node's own Name, so a node
            // named 3.1 matches only if its label embeds both 3.1 and the rule name.
            return subStep.Text == ruleName
                || subStep.Text == SoukeyResource.cResource.frmTask_Str005 + subStep.Name + SoukeyResource.cResource.frmTask_Str006 + ruleName;
        }

        /// <summary>
        /// The button and the Delete key both go through DelGData, so both paths share the same
        /// confirmation and cleanup.
        /// </summary>
        private void cmdDelGData_Click(object sender, EventArgs e)
        {
            DelGData();
        }

        private void DelGData()
        {
            // Nothing happens when no row is selected, and only the first selected row is deleted.
            if (listGData.SelectedItems.Count == 0)
            {
                return;
            }
            bool delGatherList = false;

            //如果是列表采集规则则提示是否删除其数据条目列表
            if (listGData.SelectedItems[0].SubItems[1].Text == Lang.frmTask_GatherListDataTitle)
            {
                delGatherList = true;
                if (MessageBox.Show(LangResource.frmTask_RemoveGatherListRule, LangResource.pelriVanDialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) 
                    == DialogResult.No)
                {
                    return;
                }
            }

            // The name is read before the row is removed, because it is the key for the rule, the
            // variable and the sub-step.
            string tmp_name = listGData.SelectedItems[0].Text;
            listGData.Items.Remove(listGData.SelectedItems[0]);

            // The count is read once into i, but the loop stops at the first removal, so the
            // shrinking list is never indexed past its end. isSave is set only when a rule
            // actually matched.
            for (int i = ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules.Count, j = 0; j < i; j++)
            {
                if (tmp_name == ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules[j].ruleName)
                {
                    ((lordaRen.Task.cStepGetData)m_Task.steps[m_CurIndex].Step).gDataRules.RemoveAt(j);
                    isSave.Text = "true";
                    break;
                }
            }

            //删除搜索任务中的搜索变量值
            for (int j = 0; j < m_Task.Variable.Count; j++)
            {
                // Only the first variable with the rule's name is removed.
                if (tmp_name == m_Task.Variable[j].vName)
                {
                    m_Task.Variable.RemoveAt(j);
                    break;
                }
            }


            if (delGatherList)
            {
                // The sub-step is looked up among the selected node's children, then its Name is
                // compared with each StepIndex's text to find the step to drop from m_Task.steps.
                for (int i = 0; i < treeStep.SelectedNode.Nodes.Count; i++)
                {
                    if (IsRuleSubStep(treeStep.SelectedNode.Nodes[i], tmp_name))
                    {
                        string index = treeStep.SelectedNode.Nodes[i].Name;
                        treeStep.SelectedNode.Nodes.Remove(treeStep.SelectedNode.Nodes[i]);

                        for (int j = 0; j < m_Task.steps.Count; j++)
                        {
                            if (m_Task.steps[j].StepIndex.ToString() == index)
                            {
                                m_Task.steps.Remove(m_Task.steps[j]);
                                break;
                            }
                        }

                        // The method returns after the first matching sub-step, so only one tree
                        // node and one step are removed per delete.
                        return;
                    }
                }
            }
        }

        private void listGData_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key removes the selected rule exactly as the delete button does.
            if (e.KeyCode == Keys.Delete)
            {
                DelGData();
            }
        }
        #endregion

        private void toolMenuTest_Click(object sender, EventArgs e)
        {
            // isSave is a text flag, not a bool. A test run is refused while it reads "true",
            // meaning there are edits that have not been saved.
            if (isSave.Text == "true")
            {
                MessageBox.Show(LangResource.frmTask_SaveFirst, LangResource.Module_Common_NoticeDialogTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The engine window is shown maximised before StartTask is called, and the task is
            // passed by its name with the StepTest run type.
            pelriVanEngine.frmGather f = new pelriVanEngine.frmGather(Program.getPrjPath(), Program.g_xulPath, 0);
            f.WindowState = FormWindowState.Maximized;
            f.Show();
            f.StartTask(m_Task.TaskName, cGlobal.RunType.StepTest);
        }

        /// <summary>
        /// 子步骤测试
        /// </summary>
        private void TestGather()
        {
            // The toolbar is locked except for the test button, which is relabelled as a stop
            // command. DoEvents lets that state repaint before SetNullTab clears the tabs and the
            // lower panel is shown.
            toolMenuAddStep.Enabled = false;
            toolMenuDelStep.Enabled = false;
            toolMenuUpStep.Enabled = false;
            toolMenuDownStep.Enabled = false;
            toolMenuSave.Enabled = false;
            toolMenuPrty.Enabled = false;
            toolMenuExit.Enabled = false;
            toolMenuTest.Enabled = true;
            toolMenuTest.Text = LangResource.frmTask_StopTesting;

            Application.DoEvents();

            SetNullTab();
            splitContainer2.Panel2Collapsed = false;

            // When the toolbar is restored, add, properties, exit and test come back, but delete,
            // up, down and save stay disabled, and the test button gets its normal label again.
            toolMenuAddStep.Enabled = true;
            toolMenuDelStep.Enabled = false;
            toolMenuUpStep.Enabled = false;
            toolMenuDownStep.Enabled = false;
            toolMenuSave.Enabled = false;
            toolMenuPrty.Enabled = true;
            toolMenuExit.Enabled = true;
            toolMenuTest.Enabled = true;
            toolMenuTest.Text = LangResource.frmTask_TestCurrentStep;
        }
        private void StopTest()
        {
        }

        #region 操作指定网资源的过程
        //打开网页，重定向标志
        private void raCustomOverFlag_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// These are Click handlers, so setting Checked from code does not run them. Each one
        /// requires the current step to be a cStepOpenUrl, and the flag text box is editable only
        /// in custom mode.
        /// </summary>
        private void raBrowserOverFlag_Click(object sender, EventArgs e)
        {
            if (raBrowserOverFlag.Checked)
            {
                ((lordaRen.Task.cStepOpenUrl)m_Task.steps[m_CurIndex].Step).OverType = cGlobal.PageOverType.Normal;
                txtPageOverFlag.Enabled = false;
                isSave.Text = "true";
            }
        }
        /// <summary>
        /// Custom mode makes the page finish by a flag check, which is why txtPageOverFlag becomes
        /// editable.
        /// </summary>
        private void raCustomOverFlag_Click(object sender, EventArgs e)
        {
            if (raCustomOverFlag.Checked)
            {
                ((lordaRen.Task.cStepOpenUrl)m_Task.steps[m_CurIndex].Step).OverType = cGlobal.PageOverType.FlagCheck;
                txtPageOverFlag.Enabled = true;
                isSave.Text = "true";
            }
        }
        #endregion

        private void OpenUrl_Click(object sender, EventArgs e)
        {
            
        }

        #region 元素点击、输入
        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void pannelClick_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Each operation radio shows only its own panel and writes opType into the current step,
        /// which must be a cStepOpElem.
        /// </summary>
        private void raClick_Click(object sender, EventArgs e)
        {
            if (raClick.Checked)
            {
                pannelClick.Visible = true;
                panelInput.Visible = false;
                panelSelect.Visible = false;
                ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).opType = cGlobal.ElemOpType.Click;
                isSave.Text = "true";
            }
        }

        private void raInput_Click(object sender, EventArgs e)
        {
            if (raInput.Checked)
            {
                pannelClick.Visible = false;
                panelInput.Visible = true;
                panelSelect.Visible = false;
                ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).opType = cGlobal.ElemOpType.Input;
                isSave.Text = "true";
            }
        }

        //选取点击元素
        private void cmdClickElem_Click(object sender, EventArgs e)
        {
            // activeControl names the text box that should receive the picked XPath, and the
            // normal selection mode is set before SelectXPath runs.
            activeControl = "txtClickElem";
            sXpath = cGlobal.SelectXpath.normal;
            SelectXPath();
        }

        /// <summary>
        /// TextChanged also fires when code fills the box, so loading a value here marks the task
        /// as unsaved too.
        /// </summary>
        private void txtClickElem_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).elemXPath = txtClickElem.Text;
            isSave.Text = "true";
        }
        #endregion



        #region 步骤管理、调整

        private void toolMenuUpStep_Click(object sender, EventArgs e)
        {
            UpStep();
        }

        private void toolMenuDownStep_Click(object sender, EventArgs e)
        {
            DownStep();
        }

        private void UpStep()
        {
            //值为1的步骤不能上移
            int CurStepIndex = int.Parse(treeStep.SelectedNode.Name);
            // The selected node must be a top-level step whose Name is a whole number matching its
            // place, so that step n sits at tree index n-1. For step 3 at index 2, the node at
            // index 1 (step 2) becomes step 3, and the moved node becomes step 2.
            int CurNodeId = treeStep.SelectedNode.Index;

            if (CurStepIndex == 1)
            {
                return;
            }

            // Clone copies the node together with its child nodes before the original is removed,
            // and the clone is what gets reinserted and reselected.
            TreeNode treeNode = (TreeNode)treeStep.SelectedNode.Clone();

            treeStep.Nodes.Remove(treeStep.SelectedNode);

            // The selected node has already been removed, so the node that sat just above it is
            // now at CurNodeId - 1 and takes over the moved step's number. Every run of digits in
            // its label, with a "步骤" before it, is replaced by "步骤" and the new number.
            treeStep.Nodes[CurNodeId - 1].Text = System.Text.RegularExpressions.Regex.Replace(treeStep.Nodes[CurNodeId - 1].Text, @"(步骤)?\d+", "步骤" + CurStepIndex.ToString() + "");
            treeStep.Nodes[CurNodeId - 1].Name = CurStepIndex.ToString();

            // The moved node's label and name take the number one lower, using the same
            // digit-replacing pattern as its neighbour.
            treeNode.Text = System.Text.RegularExpressions.Regex.Replace(treeNode.Text, @"(步骤)?\d+", "步骤" + (CurStepIndex - 1).ToString() + "");
            treeNode.Name = (CurStepIndex - 1).ToString();
            // Sub-step nodes are named by their step index, so they follow their step's number.
            foreach (TreeNode child in treeNode.Nodes) RenumberSubStep(child, treeNode.Name);
            foreach (TreeNode child in treeStep.Nodes[CurNodeId - 1].Nodes) RenumberSubStep(child, treeStep.Nodes[CurNodeId - 1].Name);

            // Inserting at CurStepIndex - 2 puts step 3 at index 1, directly above the renumbered
            // old step 2.
            treeStep.Nodes.Insert(CurStepIndex - 2, treeNode);

            //修改节点步骤对应的原始步骤和新的步骤id
            for (int i = 0; i < m_Task.steps.Count; i++)
            {
                // Steps are told apart by the text of their float: 3.1 matches the child pattern,
                // while 3 does not and is handled as a top-level step.
                float stepName = m_Task.steps[i].StepIndex;

                //子节点步骤顺序id
                if (System.Text.RegularExpressions.Regex.IsMatch(stepName.ToString(), @"^[0-9]+\.[0-9]+$"))
                {
                    string index = m_Task.steps[i].StepIndex.ToString();
                    int newIndex = int.Parse(index.Substring(0, index.IndexOf(".")));
                    // Each child step takes its parent's new number once, as the loop reaches
                    // it, so moving step 3 up turns 3.1 and 3.2 into 2.1 and 2.2, and 2.1 into 3.1.
                    if (newIndex == CurStepIndex)
                    {
                        m_Task.steps[i].StepIndex = float.Parse((CurStepIndex - 1) + index.Substring(index.IndexOf(".")));
                    }
                    else if (newIndex == CurStepIndex - 1)
                    {
                        m_Task.steps[i].StepIndex = float.Parse(CurStepIndex + index.Substring(index.IndexOf(".")));
                    }
                }

                //主步骤顺序id
                else
                {

                    // Among top-level steps only the two affected numbers swap, so 3 becomes 2 and
                    // 2 becomes 3, and every other step keeps its number.
                    if (m_Task.steps[i].StepIndex == CurStepIndex)
                    {
                        m_Task.steps[i].StepIndex = CurStepIndex - 1;
                    }
                    else if (m_Task.steps[i].StepIndex == CurStepIndex - 1)
                    {
                        m_Task.steps[i].StepIndex = CurStepIndex;
                    }
                }


            }

            //重新对step排序
            m_Task.steps.Sort();

            //将步骤重新选中
            // Selected after the sort, so EditStep sets m_CurIndex to its place in the sorted list.
            treeStep.SelectedNode = treeNode;

            // isSave is set after the re-sort and reselection, which locks out a test run until
            // the new order is saved.
            isSave.Text = "true";
        }

        private void DownStep()
        {
            //整数值为treeview的总数的步骤不能下移
            int CurStepIndex = int.Parse(treeStep.SelectedNode.Name);
            int CurNodeId = treeStep.SelectedNode.Index;

            // The last step cannot move down. The test compares its number with the count of
            // top-level nodes, so it relies on numbers running from 1 to that count.
            if (CurStepIndex == treeStep.Nodes.Count)
            {
                return;
            }

            //获得下移步骤对象
            TreeNode treeNode = (TreeNode)treeStep.SelectedNode.Clone();
            treeStep.Nodes.Remove(treeStep.SelectedNode);

            //更改其上下两个步骤对象的id
            treeStep.Nodes[CurNodeId].Text = System.Text.RegularExpressions.Regex.Replace(treeStep.Nodes[CurNodeId].Text, @"(步骤)?\d+", "步骤" + CurStepIndex.ToString() + "");
            treeStep.Nodes[CurNodeId].Name = CurStepIndex.ToString();

            treeNode.Text = System.Text.RegularExpressions.Regex.Replace(treeNode.Text, @"(步骤)?\d+", "步骤" + (CurStepIndex + 1).ToString() + "");
            treeNode.Name = (CurStepIndex + 1).ToString();
            foreach (TreeNode child in treeNode.Nodes) RenumberSubStep(child, treeNode.Name);
            foreach (TreeNode child in treeStep.Nodes[CurNodeId].Nodes) RenumberSubStep(child, treeStep.Nodes[CurNodeId].Name);

            // For step 2 at index 1, the old step 3 now sits at index 1 as step 2, and the clone,
            // renamed 3, goes in at index 2.
            treeStep.Nodes.Insert(CurStepIndex, treeNode);

            //修改节点步骤对应的原始步骤和新的步骤id
            for (int i = 0; i < m_Task.steps.Count; i++)
            {
                float stepName = m_Task.steps[i].StepIndex;

                //子节点步骤顺序id
                if (System.Text.RegularExpressions.Regex.IsMatch(stepName.ToString(), @"^[0-9]+\.[0-9]+$"))
                {
                    string index = m_Task.steps[i].StepIndex.ToString();
                    int newIndex = int.Parse(index.Substring(0, index.IndexOf(".")));
                    // Children of the moved step take the next number up, and children of the step
                    // below take the moved step's number, so 2.1 becomes 3.1 and 3.1 becomes 2.1.
                    if (newIndex == CurStepIndex)
                    {
                        m_Task.steps[i].StepIndex = float.Parse((CurStepIndex + 1) + index.Substring(index.IndexOf(".")));
                    }
                    else if (newIndex == CurStepIndex + 1)
                    {
                        m_Task.steps[i].StepIndex = float.Parse(CurStepIndex + index.Substring(index.IndexOf(".")));
                    }
                }
                else
                {
                    // Top-level numbers swap in the same way, so 2 becomes 3 and 3 becomes 2.
                    if (m_Task.steps[i].StepIndex == CurStepIndex)
                    {
                        m_Task.steps[i].StepIndex = CurStepIndex + 1;
                    }
                    else if (m_Task.steps[i].StepIndex == CurStepIndex + 1)
                    {
                        m_Task.steps[i].StepIndex = CurStepIndex;
                    }
                }
            }

            //重新对step排序
            m_Task.steps.Sort();

            //将步骤重新选中
            // Selected after the sort, so EditStep sets m_CurIndex to its place in the sorted list.
            treeStep.SelectedNode = treeNode;

            isSave.Text = "true";
        }
        #endregion

        private void treeStep_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            
        }

        #region 循环、跳转步骤
        private void raLoopStep_Click(object sender, EventArgs e)
        {
            // Only loop mode shows the end-step control and its label. Both handlers require the
            // current step to be a cStepJump.
            if (raLoopStep.Checked)
            {
                udEndStep.Visible = true;
                label17.Visible = true;
                ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).jType = cGlobal.StepJumpType.Loop;
                isSave.Text = "true";
            }
        }

        private void raJumpStep_Click(object sender, EventArgs e)
        {
            if (raJumpStep.Checked)
            {
                udEndStep.Visible = false;
                label17.Visible = false;
                ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).jType = cGlobal.StepJumpType.Jump;
                isSave.Text = "true";
            }
        }

        private void udStartStep_ValueChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).StartStep = (int)udStartStep.Value;
            isSave.Text = "true";
        }

        private void udEndStep_ValueChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).EndStep = (int)udEndStep.Value;
            isSave.Text = "true";
        }
        private void butJumpSelectElem_Click(object sender, EventArgs e)
        {
            // sXpath is not set here, so SelectXPath runs with whatever mode was set last.
            activeControl = "txtJumpElem";
            SelectXPath();
        }

        private void txtJumpElem_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).elemXPath = txtJumpElem.Text;
            isSave.Text = "true";
        }
        #endregion

        #region 变量设定
        private void button12_Click(object sender, EventArgs e)
        {
            // FormState is picked by the database radio: 0 for SQLite, 1 for SQL Server, 2 for
            // MySQL and 3 for Oracle. If none is checked, it keeps the dialog's own value.
            frmSetData f = new frmSetData();

            //当保存采集数据表的时候，要将数据源信息传递到表结构窗口

            if (raSqlite.Checked)
            {
                f.FormState = 0;
            }
            else if (raSqlServer.Checked)
            {
                f.FormState = 1;
            }
            else if (raMySql.Checked)
            {
                f.FormState = 2;
            }
            else if (raOracle.Checked)
            {
                f.FormState = 3;
            }
            // The rDataSource delegate wraps GetDataSource so the modal dialog can hand a data
            // source back. A form shown with ShowDialog is not disposed when it closes, hence the
            // explicit Dispose.
            f.rDataSource = new frmSetData.ReturnDataSource(GetDataSource);
            f.ShowDialog();
            f.Dispose();
        }
        #endregion
    }
}

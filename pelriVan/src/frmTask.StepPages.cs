/*
 * Event handlers for the task editor's step pages, linking each page's controls to the step object
 * at m_Task.steps[m_CurIndex]. Most field handlers cast that step to the class their page edits,
 * write the control's value into it and set isSave.Text to "true" to mark unsaved changes.
 * Step-name boxes also relabel the selected tree node through UpdateCurTreeNodeName, which keeps
 * the node's "(n)" prefix. The element-pick buttons set activeControl, and for some buttons extra
 * flags, before calling SelectXPath. The variable buttons open frmVariable as a modal dialog and
 * take its result back through a delegate callback.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;
using Gecko;

namespace pelriVan
{
    public partial class frmTask : DockContent
    {
        private void toolMenuSource_Click(object sender, EventArgs e)
        {
            // Passes the current URL and the outer HTML of the document's root element, cast to
            // GeckoHtmlElement, to a non-modal source viewer.
            frmWebSource searcher = new frmWebSource(MyBrowser.Url.ToString(), ((GeckoHtmlElement)MyBrowser.Document.DocumentElement).OuterHtml);
            searcher.Show();
        }

        private void txtStart_TextChanged(object sender, EventArgs e)
        {
            // Start and end edits both rebuild the rule through CreateGatherRule, so either box
            // changing refreshes it.
            CreateGatherRule();
        }
        
        private void txtEnd_TextChanged(object sender, EventArgs e)
        {
            CreateGatherRule();
        }
               
        private void txtRegex_TextChanged(object sender, EventArgs e)
        {
            // The regex box is copied verbatim into txtGRule and does not go through
            // CreateGatherRule.
            txtGRule.Text = txtRegex.Text;
        }

        /// <summary>
        /// Like the other step-field handlers here, this casts the current step to one type. It
        /// throws InvalidCastException if m_CurIndex points at a step of another type. Every edit
        /// writes straight into the step object and sets isSave.Text to "true".
        /// </summary>
        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepSaveDB)m_Task.steps[m_CurIndex].Step).fileName = txtFileName.Text; 
            isSave.Text = "true";
        }

        private void butCreateSql_Click(object sender, EventArgs e)
        {       
            // Builds an insert template rather than filled-in SQL: the table name goes in single
            // quotes, and each field has a matching @name placeholder. For example, rules "title"
            // and "url" with table T give "insert into 'T' (title,url) values (@title,@url)".
            string sql = "insert into '" + comTableName.Text + "' (";
           
            string f = string.Empty;

            string d = string.Empty;

            // Steps are scanned in list order, so the field list comes from the first GetData step
            // in the task.
            for (int i = 0; i < m_Task.steps.Count; i++)
            {
                if (m_Task.steps[i].StepType == lordaRen.cGlobal.Step.GetData)
                {
                    // Each rule adds one column and one placeholder in the same pass, so both
                    // lists keep the same order and count. Rule names are inserted as they stand.
                    for (int j = 0; j < ((lordaRen.Task.cStepGetData)m_Task.steps[i].Step).gDataRules.Count; j++)
                    {
                        string fieldName = ((lordaRen.Task.cStepGetData)m_Task.steps[i].Step).gDataRules[j].ruleName;
                        f += fieldName + ",";
                        d += "@" + fieldName + ",";
                    }
                    // Any later GetData steps are ignored.
                    break;
                }
            }

            // This drops the trailing comma. With no rules, or no GetData step, both lists stay
            // empty and the result is "insert into 'T' () values ()".
            if (f.Length > 0)
                f = f.Substring(0, f.Length - 1);
            if (d.Length > 0)
                d = d.Substring(0, d.Length - 1);

            sql += f + ") values (" + d + ")";
            
            txtInsertSql.Text = sql;
        }

        private void txtPageOverFlag_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepOpenUrl)m_Task.steps[m_CurIndex].Step).OverFlag = txtPageOverFlag.Text;
            isSave.Text = "true";
        }     

        private void raSelect_Click(object sender, EventArgs e)
        {
            // Acts only when the radio ends up checked. It shows the select panel, hides the click
            // and input panels, and switches the element operation to Select.
            if (raSelect.Checked)
            {
                pannelClick.Visible = false;
                panelInput.Visible = false;
                panelSelect.Visible = true;                
                ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).opType = lordaRen.cGlobal.ElemOpType.Select;
                isSave.Text = "true";
            }

        }

        private void raRuleGetUrls_Click(object sender, EventArgs e)
        {
            //自动获取网页中的Url(输入包含的Url和规则) 
            if (raRuleGetUrls.Checked)
            {
                // Only the rule panel stays visible, matching the Rule URL type set on the step.
                panelOneUrl.Visible = false;
                panelCustomUrl.Visible = false;
                panelRuleUrl.Visible = true;
                ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).gUrlType = lordaRen.cGlobal.GetUrlType.Rule;
            }
        }        

        private void txtOpenUrlName_TextChanged(object sender, EventArgs e)
        {
            // The eight name handlers share this pattern. StepName sits on the step wrapper, so no
            // cast is needed and any step type is accepted. If no tree node is selected, the name
            // is still stored but the label stays unchanged.
            m_Task.steps[m_CurIndex].StepName = txtOpenUrlName.Text;
            UpdateCurTreeNodeName(txtOpenUrlName.Text); 
            isSave.Text = "true";
        }

        private void txtGetUrlName_TextChanged(object sender, EventArgs e)
        {
            m_Task.steps[m_CurIndex].StepName = txtGetUrlName.Text;
            UpdateCurTreeNodeName(txtGetUrlName.Text); 
            isSave.Text = "true";
        }

        private void txtLoginName_TextChanged(object sender, EventArgs e)
        {
            m_Task.steps[m_CurIndex].StepName = txtLoginName.Text;
            UpdateCurTreeNodeName(txtLoginName.Text); 
            isSave.Text = "true";
        }

        private void txtGetDataName_TextChanged(object sender, EventArgs e)
        {
            m_Task.steps[m_CurIndex].StepName = txtGetDataName.Text;
            UpdateCurTreeNodeName(txtGetDataName.Text); 
            isSave.Text = "true";
        }

        private void txtElemOPName_TextChanged(object sender, EventArgs e)
        {
            m_Task.steps[m_CurIndex].StepName = txtElemOPName.Text;
            UpdateCurTreeNodeName(txtElemOPName.Text); 
            isSave.Text = "true";
        }

        private void txtStepJumpName_TextChanged(object sender, EventArgs e)
        {
            m_Task.steps[m_CurIndex].StepName = txtStepJumpName.Text;
            UpdateCurTreeNodeName(txtStepJumpName.Text); 
            isSave.Text = "true";
        }

        private void txtSaveDBName_TextChanged(object sender, EventArgs e)
        {
            m_Task.steps[m_CurIndex].StepName = txtSaveDBName.Text;
            UpdateCurTreeNodeName(txtSaveDBName.Text); 
            isSave.Text = "true";
        }

        private void txtPauseStepName_TextChanged(object sender, EventArgs e)
        {
            m_Task.steps[m_CurIndex].StepName = txtPauseStepName.Text;
            UpdateCurTreeNodeName(txtPauseStepName.Text); 
            isSave.Text = "true";
        }         

        //删除步骤信息
        private void rmenuDelStep_Click(object sender, EventArgs e)
        {
            // As the toolbar's delete, which a sub-step disables.
            if (toolMenuDelStep.Enabled)
                DelStepInfo();
        }

        private void rmenuAddStep_Click(object sender, EventArgs e)
        {
            // Unlike delete, adding a step is not gated on the toolbar state.
            AddStepInfo();
        }

        /// <summary>
        /// Replaces everything after the node's leading "(digits)" prefix with the new name.
        /// Returns silently when no node is selected.
        /// </summary>
        private void UpdateCurTreeNodeName(string str)
        {
            //步骤信息
            if (treeStep.SelectedNode == null)
                return;
            string stepNO = treeStep.SelectedNode.Text;
            // For example, "(3) Open page" with str "Login" matches "(3)" and becomes "(3) Login".
            // The pattern also accepts an empty "()".
            Match match = Regex.Match(stepNO, "^\\(\\d*\\)",RegexOptions.Multiline | RegexOptions.IgnoreCase);
            // With no match, Groups[0] is an empty string, so the label becomes a space followed
            // by str.
            stepNO = match.Groups[0].ToString();
            treeStep.SelectedNode.Text = stepNO + " " + str;
        }

        private void butTestElemOP_Click(object sender, EventArgs e)
        {
        }

        private void txtLoginUrl_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepLogin)m_Task.steps[m_CurIndex].Step).LoginUrl = txtLoginUrl.Text;
            isSave.Text = "true";
        }

        private void cmdSelectElem_Click(object sender, EventArgs e)
        {
            // activeControl is set to this box's name before SelectXPath is called. The value and
            // URL-list pick buttons follow the same pattern with their own settings.
            activeControl = "txtSelectElem";
            SelectXPath();
        }

        private void txtSelectElem_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).elemXPath = txtSelectElem.Text;
            isSave.Text = "true";
        }

        private void txtSelectValue_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).elemValue = txtSelectValue.Text;
            isSave.Text = "true";
        }

        private void cmdSelectValue_Click(object sender, EventArgs e)
        {
            activeControl = "txtSelectValue";
            // Besides the target name, the value pick sets m_isDoubleSelect and resets
            // m_MouseDownCount to 0 before SelectXPath runs.
            m_isDoubleSelect = true;
            m_MouseDownCount = 0;
            SelectXPath();
        }

        private void toolMenuSelect_CheckedChanged(object sender, EventArgs e)
        {
            // The caption names the opposite of the current state. When checked it reads "close
            // target element selection"; when unchecked it reads "open target element selection".
            if (toolMenuSelect.Checked)
            {
                toolMenuSelect.Text = "关闭目标元素选择";
            }
            else
            {
                toolMenuSelect.Text = "打开目标元素选择";
            }
        }

        private void txtIncludeUrl_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).IncludeUrl = txtIncludeUrl.Text;
            isSave.Text = "true";
        }

        private void txtGetStart_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).GetUrlStart = txtGetStart.Text;
            isSave.Text = "true";
        }

        private void txtGetEnd_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).GetUrlEnd = txtGetEnd.Text;
            isSave.Text = "true";
        }

        private void txtGetRegex_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).GetUrlRegex = txtGetRegex.Text;
            isSave.Text = "true";
        }

        private void rmenuCancelCapture_Click(object sender, EventArgs e)
        {

            CancelCapture();
        }


        private void button2_Click(object sender, EventArgs e)
        {
            // The URL-list pick sets m_isMultiSelect to true and names listUrls as the target.
            m_isMultiSelect = true; 
            activeControl = "listUrls";
            SelectXPath();
        }

        private void listUrls_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                ((lordaRen.Task.cStepGetUrls)m_Task.steps[m_CurIndex].Step).UrlList.Remove((string)listUrls.SelectedItem);
                listUrls.Items.Remove(listUrls.SelectedItem);
                isSave.Text = "true";
            }
        }

        private void listUrls_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void raCustomURule_ClientSizeChanged(object sender, EventArgs e)
        {
          
        }

        private void toolMenuVariable_Click(object sender, EventArgs e)
        {
            // Opens the variable editor modally with the task name and current variables. The
            // result comes back through rListVar into GetVar, and the form is disposed once
            // ShowDialog returns. The value pickers below pass 2 and use rVar instead.
            frmVariable fVar = new frmVariable(1);
            fVar.Ini(m_Task.TaskName, m_Task.Variable);
            fVar.rListVar = new frmVariable.ReturnListVar(GetVar);
            fVar.ShowDialog();
            fVar.Dispose();
        }

        private void GetVar(List<lordaRen.Task.cVariable> vars)
        {
            // Replaces the task's whole variable list with the returned one rather than merging
            // the two.
            m_Task.Variable = vars;
            isSave.Text = "true";
        }

        private void butOpenUrlSave_Click(object sender, EventArgs e)
        {
            // Every page's save button, including this one, only calls SaveTask.
            SaveTask();
        }

        private void butGetUrlSave_Click(object sender, EventArgs e)
        {
            SaveTask();
        }

        private void butLoginSave_Click(object sender, EventArgs e)
        {
            SaveTask();
        }

        private void butGetDataSave_Click(object sender, EventArgs e)
        {
            SaveTask();
        }

        private void butElemOP_Click(object sender, EventArgs e)
        {
            SaveTask();
        }

        private void butStepJump_Click(object sender, EventArgs e)
        {
            SaveTask();
        }
        private void butJumpOP_Click(object sender, EventArgs e)
        {
            SaveTask();
        }

        private void butSaveDB_Click(object sender, EventArgs e)
        {
            SaveTask();
        }

        private void butPauseStep_Click(object sender, EventArgs e)
        {
            SaveTask();
        }

        private void cmdAddElemInput_Click(object sender, EventArgs e)
        {
            // Both the XPath and the value must be non-blank after trimming. Otherwise a hint box
            // asks for the missing one, focuses its box and adds nothing.
            if ((txtInputXPath.Text.Trim()) == "")
            {
                MessageBox.Show("请输入元素的XPath值", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                txtInputXPath.Focus();
                return;
            }
            if ((txtInputValue.Text.Trim()) == "")
            {
                MessageBox.Show("请输入元素值", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtInputValue.Focus();
                return;
            }
            ListViewItem lvItem = new ListViewItem();
            // The row's Name and Text are the XPath, which DelElemInput later uses to find the
            // matching model entry.
            lvItem.Name = txtInputXPath.Text;
            lvItem.Text = txtInputXPath.Text;
            lvItem.SubItems.Add(txtInputValue.Text);
            // The grid shows the type as the numeric ID from ConvertID, while the model below
            // stores the same ID cast to InputValueType.
            lvItem.SubItems.Add(lordaRen.cGlobal.ConvertID(comInputValueType.Text).ToString());
            lvItem.SubItems.Add(txtInputXPathIFrame.Text);

            listElemInput.Items.Add(lvItem);
            lordaRen.Task.InputElem inp = new lordaRen.Task.InputElem();
            inp.xPath = txtInputXPath.Text;
            inp.Value = txtInputValue.Text;
            inp.inputType = (lordaRen.cGlobal.InputValueType)lordaRen.cGlobal.ConvertID(comInputValueType.Text);
            inp.iFrame = txtInputXPathIFrame.Text;

            ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).InputElem.Add(inp);
            // XPath and value are cleared and the type is reset to the first entry. The iframe box
            // keeps its text for the next entry.
            txtInputXPath.Text = "";
            txtInputValue.Text = "";
            comInputValueType.SelectedIndex = 0;
            isSave.Text = "true";
        }

        private void cmdDelElemInput_Click(object sender, EventArgs e)
        {
             DelElemInput();
        }

        /// <summary>
        /// Does nothing with no selection. Otherwise it takes the first selected row's XPath and
        /// removes the first InputElem whose xPath equals it, then removes that row. With duplicate
        /// XPaths, the model entry removed is the first match, which may not be the row removed.
        /// </summary>
        private void DelElemInput()
        {
            if (listElemInput.SelectedItems.Count == 0)
            {
                return;
            }
            string xPath = listElemInput.SelectedItems[0].Text;
            for (int i = 0; i < ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).InputElem.Count; i++)
            {
                if (((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).InputElem[i].xPath == xPath)
                {
                    ((lordaRen.Task.cStepOpElem)m_Task.steps[m_CurIndex].Step).InputElem.RemoveAt(i);
                    break;
                }
            }
            listElemInput.Items.Remove(listElemInput.SelectedItems[0]);
            isSave.Text = "true"; 

        }
        
        private void listElemInput_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
               DelElemInput();
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {

            // Opens the variable picker modally. The chosen name arrives in getInputVar, and the
            // form is disposed after the dialog closes.
            frmVariable fVar = new frmVariable(2);
            fVar.Ini(m_Task.TaskName, m_Task.Variable);
            fVar.rVar = new frmVariable.ReturnVar(getInputVar);
            fVar.ShowDialog();
            fVar.Dispose();
        }

        private void getInputVar(string vName)
        {
            // Wraps the name in braces, so "user" becomes "{user}". Only the text box changes
            // here; the model gets the value when the entry is added.
            txtInputValue.Text = "{" + vName + "}";
        }

        private void raJumpClick_Click(object sender, EventArgs e)
        {
            if (raJumpClick.Checked)
            {
                ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).oType = lordaRen.cGlobal.ElemOpType.Click;
                // Click and Input enable panel4, while LoopInputVariable and Select disable it.
                // Each radio acts only when it ends up checked.
                panel4.Enabled = true;
                isSave.Text = "true";
            }
        }

        private void raJumpInput_Click(object sender, EventArgs e)
        {
            if (raJumpInput.Checked)
            {
                ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).oType = lordaRen.cGlobal.ElemOpType.Input;
                panel4.Enabled = true;
                isSave.Text = "true";
            }
        }

        private void raJumpLoopInputElem_Click(object sender, EventArgs e)
        {
            if (raJumpLoopInputElem.Checked)
            {
                ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).oType = lordaRen.cGlobal.ElemOpType.LoopInputVariable;                
                panel4.Enabled = false;
                isSave.Text = "true";
            }
        }

        private void raJumpSelect_Click(object sender, EventArgs e)
        {
            if (raJumpSelect.Checked)
            {
                ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).oType = lordaRen.cGlobal.ElemOpType.Select;
                
                panel4.Enabled = false;
                isSave.Text = "true";
            }
        }

        private void butJumpSelectValue_Click(object sender, EventArgs e)
        {
            frmVariable fVar = new frmVariable(2);
            fVar.Ini(m_Task.TaskName, m_Task.Variable);
            fVar.rVar = new frmVariable.ReturnVar(GetJumpInput);
            fVar.ShowDialog();
            fVar.Dispose();
        }

        private void GetJumpInput(string val)
        {
            // Stores the name as returned, without braces. Setting Text raises
            // txtJumpElemValue_TextChanged, which copies it into the step.
            txtJumpElemValue.Text = val;
        }

        private void txtJumpElemValue_TextChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).elemValue = txtJumpElemValue.Text;
            isSave.Text = "true";
        }

        private void raJumpIgnroErr_Click(object sender, EventArgs e)
        {
            if (raJumpIgnroErr.Checked)
            {
                ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).jCondition = lordaRen.cGlobal.JumpCondition.IgnoreErr;
                // Both the ignore-error and error-jump conditions disable udSpecifyCount.
                udSpecifyCount.Enabled = false;
                isSave.Text = "true";
            }
        }

        private void raJumpErrNextStep_Click(object sender, EventArgs e)
        {
            if (raJumpErrNextStep.Checked)
            {
                ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).jCondition = lordaRen.cGlobal.JumpCondition.ErrorJump;
                udSpecifyCount.Enabled = false;
                isSave.Text = "true";
            }
        }

        private void udOpStep_ValueChanged(object sender, EventArgs e)
        {
            ((lordaRen.Task.cStepJump)m_Task.steps[m_CurIndex].Step).OpStep = (int)udOpStep.Value;
            isSave.Text = "true";
        }
    }
}

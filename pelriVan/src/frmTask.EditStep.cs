/*
 * Loads the step chosen in treeStep into the step-editing tabs of the task form. EditStep reads
 * the selected node's Name as a float step index and stores the position of the first matching
 * step in m_Task.steps in m_CurIndex. It then goes through every step with that index, attaches
 * that step type's tab page to tabControl1 and copies the step's fields into the page's controls.
 * The step's type enums choose which radios are checked, which panels are visible and which
 * controls are enabled. The isSave text is read before the fills and reset afterwards. The two
 * click handlers start XPath selection for a gather rule and add a gather rule through
 * SaveGatherRule.
 */
using System;
using System.Windows.Forms;
using lordaRen.Task;
using lordaRen;
using SoukeyControl.CustomControl;
using WeifenLuo.WinFormsUI.Docking;
namespace pelriVan
{
    public partial class frmTask : DockContent
    {

        /// <summary>
        /// Needs treeStep to have a selected node whose Name float.Parse accepts. With no selection
        /// the SelectedNode access throws NullReferenceException, and a non-numeric Name throws
        /// FormatException before any step is loaded. Shared state is read from m_Task.steps and
        /// isSave, and written to m_CurIndex and the form's controls.
        /// </summary>
        private void EditStep()
        {
            // Records whether isSave read "true" (unsaved edits) before any control is filled. At
            // the end, a form that was not "true" is forced back to "false"; one that was "true"
            // is left as the fills made it.
            bool v = false;
            if (isSave.Text == "true")
                v = true;


            // Runs before the detail panel is expanded and before any step page is parented to
            // tabControl1. The EMPTY case later checks tabControl1.TabPages.Count, so that count
            // covers whatever SetNullTab left plus any page attached in this call.
            SetNullTab();
            // Expanded on every call. Only the EMPTY case, when tabControl1 has no pages,
            // collapses it again.
            this.splitContainer2.Panel2Collapsed = false;
            // The node's Name carries the step index as text. For example, a node named "3" gives
            // 3.0, which is compared with each StepIndex below.
            float index = float.Parse(this.treeStep.SelectedNode.Name);
            // Only the first step whose StepIndex equals the parsed value sets m_CurIndex, and the
            // break stops the search there. If no step matches, m_CurIndex keeps the value it had
            // before this call.
            for (int i = 0; i < m_Task.steps.Count; i++)
            {
                if (m_Task.steps[i].StepIndex == index)
                {
                    m_CurIndex = i;break;
                }
            }

            // Unlike the search above, this loop does not stop at the first match. Every step with
            // the same index is loaded, so when indexes repeat, a later step of the same type
            // overwrites the controls filled by an earlier one.
            for (int i = 0; i < m_Task.steps.Count; i++)
            {
                if (index == m_Task.steps[i].StepIndex)
                {
                    // Each case gives its page tabControl1 as Parent, which adds it as a tab, then
                    // copies the step name and the fields for that type. A StepType with no case
                    // attaches no page. A continue inside a case leaves the switch and moves to
                    // the next step, skipping the rest of that case.
                    switch (m_Task.steps[i].StepType)
                    {
                        case cGlobal.Step.OpenUrl://打开网址
                            this.OpenUrl.Parent = this.tabControl1;

                            txtOpenUrlName.Text = m_Task.steps[i].StepName;
                            // Step is cast to the concrete class that matches StepType. A Step
                            // object of any other class makes the cast throw InvalidCastException.
                            txtUrl.Text = ((cStepOpenUrl)m_Task.steps[i].Step).Url;
                            // An OverType other than Normal or FlagCheck leaves both radios and the
                            // flag box as they were. The flag text is still copied below.
                            if (((cStepOpenUrl)m_Task.steps[i].Step).OverType == cGlobal.PageOverType.Normal)
                            {
                                raBrowserOverFlag.Checked = true;
                                txtPageOverFlag.Enabled = false;
                            }
                            else if (((cStepOpenUrl)m_Task.steps[i].Step).OverType == cGlobal.PageOverType.FlagCheck)
                            {
                                raCustomOverFlag.Checked = true;
                                txtPageOverFlag.Enabled = true;
                            }
                            txtPageOverFlag.Text = ((cStepOpenUrl)m_Task.steps[i].Step).OverFlag;

                            break;
                        case cGlobal.Step.GetUrls://采集网址
                            // The name box is filled first. The switch below then shows one of
                            // three panels for the URL-gathering mode and fills only that mode's
                            // fields.
                            GetUrls.Parent = this.tabControl1;

                            
                            txtGetUrlName.Text = m_Task.steps[i].StepName;
                            // SingleUrl and MultiUrl share panelOneUrl and txtNUrlRule and differ
                            // only in the radio checked.
                            switch(((cStepGetUrls)m_Task.steps[i].Step).gUrlType)
                            {
                                case cGlobal.GetUrlType.SingleUrl:
                                    this.panelOneUrl.Visible = true;
                                    this.panelCustomUrl.Visible = false;
                                    this.panelRuleUrl.Visible = false;

                                    raSingleURule.Checked = true;
                                    txtNUrlRule.Text = ((cStepGetUrls)m_Task.steps[i].Step).UrlRule;
                                    break;
                                case cGlobal.GetUrlType.MultiUrl:
                                    this.panelOneUrl.Visible = true;
                                    this.panelCustomUrl.Visible = false;
                                    this.panelRuleUrl.Visible = false;

                                    raMultiURule.Checked = true;
                                    txtNUrlRule.Text = ((cStepGetUrls)m_Task.steps[i].Step).UrlRule;
                                    break;
                                case cGlobal.GetUrlType.Custom:
                                    this.panelOneUrl.Visible = false;
                                    this.panelCustomUrl.Visible = true;
                                    this.panelRuleUrl.Visible = false;

                                    raCustomURule.Checked = true;
                                    // Cleared before refilling, so a Custom step shows only its
                                    // own URLs and not those left by the previously loaded step.
                                    listUrls.Items.Clear();
                                    // URLs are added in stored order, one row per entry. An empty
                                    // UrlList leaves listUrls empty.
                                    for (int m = 0; m < ((cStepGetUrls)m_Task.steps[i].Step).UrlList.Count; m++)
                                    {
                                        listUrls.Items.Add(((cStepGetUrls)m_Task.steps[i].Step).UrlList[m]);
                                    }
                                    break;
                                case cGlobal.GetUrlType.Rule:
                                    this.panelOneUrl.Visible = false;
                                    this.panelCustomUrl.Visible = false;
                                    this.panelRuleUrl.Visible = true;

                                    raRuleGetUrls.Checked = true;
                                    // Rule mode copies the include filter, start, end and regex
                                    // texts. txtNUrlRule is not touched here or in Custom mode, so
                                    // it keeps any earlier text.
                                    txtIncludeUrl.Text = ((cStepGetUrls)m_Task.steps[i].Step).IncludeUrl;
                                    txtGetStart.Text = ((cStepGetUrls)m_Task.steps[i].Step).GetUrlStart;
                                    txtGetEnd.Text = ((cStepGetUrls)m_Task.steps[i].Step).GetUrlEnd;
                                    txtGetRegex.Text = ((cStepGetUrls)m_Task.steps[i].Step).GetUrlRegex;
                                    break;
                            }

                            // This tab has its own pair of page-over radios and flag box. An
                            // OverType other than Normal or FlagCheck leaves raOverDeault,
                            // raOverFlag and txtOverFlag.Enabled as they were, while the flag text
                            // is still copied.
                            if (((cStepGetUrls)m_Task.steps[i].Step).OverType == cGlobal.PageOverType.Normal)
                            {
                                raOverDeault.Checked = true;
                                txtOverFlag.Enabled = false;
                            }
                            else if (((cStepGetUrls)m_Task.steps[i].Step).OverType == cGlobal.PageOverType.FlagCheck)
                            {
                                raOverFlag.Checked = true;
                                txtOverFlag.Enabled = true;
                            }
                            txtOverFlag.Text = ((cStepGetUrls)m_Task.steps[i].Step).OverFlag;


                            break;
                        case cGlobal.Step.GetData://采集数据
                            GetData.Parent = this.tabControl1;
                            // Cleared before the null check below, so a GetData step with no Step
                            // object shows an empty rule list rather than the previous step's
                            // rules.
                            this.listGData.Items.Clear();

                            // The pattern matches any "." in the index text. An index whose text
                            // is "2" keeps the name box editable, and one whose text contains a
                            // dot, such as "2.5", disables it.
                            if (System.Text.RegularExpressions.Regex.IsMatch(m_Task.steps[i].StepIndex.ToString(), "(\\.)"))
                            {
                                this.txtGetDataName.Enabled= false;
                            }
                            else
                            { 
                                this.txtGetDataName.Enabled = true;
                            }

                            txtGetDataName.Text = m_Task.steps[i].StepName;

                            // The name is shown even when Step is null. The continue then skips
                            // the rule rows for this step.
                            if (m_Task.steps[i].Step == null)
                                continue;

                            // j holds the rule count read once before the loop. Each rule becomes
                            // one row: the rule name, a type label, then DataRule. For example,
                            // two rules of type Text and TextAndImg give rows with "XPATH" and
                            // "HTML" in the second column.
                            for (int j = ((cStepGetData)m_Task.steps[i].Step).gDataRules.Count, tempi = 0; tempi < j; tempi++)
                            {
                                ListViewItem item = new ListViewItem();
                                item.Text = ((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].ruleName;
                                // A dType outside these seven adds no type cell, so DataRule then
                                // lands in the second column.
                                if (((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].dType == cGlobal.GatherDataType.Text)
                                {
                                    item.SubItems.Add("XPATH");
                                }
                                else if (((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].dType == cGlobal.GatherDataType.TextAndImg)
                                {
                                    item.SubItems.Add("HTML");
                                }
                                else if (((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].dType == cGlobal.GatherDataType.DownLoad)
                                {
                                    item.SubItems.Add(Soukey.Properties.Resources.txt_Download);
                                }
                                else if (((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].dType == cGlobal.GatherDataType.Fixed)
                                {
                                    item.SubItems.Add("固定值");
                                }
                                else if (((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].dType == cGlobal.GatherDataType.JScript)
                                {
                                    item.SubItems.Add("脚本");
                                }
                                else if (((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].dType == cGlobal.GatherDataType.Plugin)
                                {
                                    item.SubItems.Add("插件");
                                }
                                else if (((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].dType == cGlobal.GatherDataType.ChildTable)
                                {
                                    item.SubItems.Add(Soukey.Properties.Resources.frmTask_GatherListDataTitle);
                                }
                                item.SubItems.Add(((cStepGetData)m_Task.steps[i].Step).gDataRules[tempi].DataRule);
                                this.listGData.Items.Add(item);
                            }
                            break;
                        case cGlobal.Step.ElementOP://操作元素
                            OpElem.Parent = this.tabControl1;

                            // The name box is filled before the null check, so a step with a null
                            // Step still shows its name.
                            txtElemOPName.Text = m_Task.steps[i].StepName;

                            if (m_Task.steps[i].Step == null)
                                continue;

                            // An opType other than Click, Input or Select leaves all three panels
                            // as they were.
                            cGlobal.ElemOpType eType = ((cStepOpElem)m_Task.steps[i].Step).opType;
                            if (eType == cGlobal.ElemOpType.Click)//点击元素
                            {
                                this.pannelClick.Visible = true;
                                this.panelInput.Visible = false;
                                this.panelSelect.Visible = false;

                                raClick.Checked = true;
                                txtClickElem.Text = ((cStepOpElem)m_Task.steps[i].Step).elemXPath;
                                txtClickElemIFrame.Text = ((cStepOpElem)m_Task.steps[i].Step).elemIframe;
                            }
                            else if (eType == cGlobal.ElemOpType.Input)//输入元素
                            {
                                this.pannelClick.Visible = false;
                                this.panelInput.Visible = true;
                                this.panelSelect.Visible = false;

                                raInput.Checked = true;
                                // Both entry boxes are blanked and listElemInput is rebuilt. Only
                                // this step's input elements remain, and the boxes start empty for
                                // a new entry.
                                txtInputXPath.Text = "";
                                txtInputValue.Text = "";
                                listElemInput.Items.Clear();
                                foreach (InputElem elem in ((cStepOpElem)m_Task.steps[i].Step).InputElem)
                                {
                                    ListViewItem item = new ListViewItem();
                                    // The row's Name is the XPath, so rows can be looked up by
                                    // key. With duplicate XPaths the keys repeat, and a key lookup
                                    // on ListView items returns only the first.
                                    item.Name = elem.xPath;
                                    item.Text = elem.xPath;
                                    item.SubItems.Add(elem.Value);
                                    // inputType is stored as the text of its integer value. For
                                    // example, an enum member with value 1 shows as "1".
                                    item.SubItems.Add(((int)elem.inputType).ToString());
                                    item.SubItems.Add(elem.iFrame);
                                    this.listElemInput.Items.Add(item);
                                }
                            }
                            else if (eType == cGlobal.ElemOpType.Select)//选择元素
                            {
                                this.pannelClick.Visible = false;
                                this.panelInput.Visible = false;
                                this.panelSelect.Visible = true;

                                raSelect.Checked = true;
                                // Select fills only the XPath and value boxes. The Click iframe
                                // box and the Input list keep whatever they held before.
                                txtSelectElem.Text = ((cStepOpElem)m_Task.steps[i].Step).elemXPath;
                                txtSelectValue.Text = ((cStepOpElem)m_Task.steps[i].Step).elemValue;
                               
                            }
                            

                            break;
                        case cGlobal.Step.JumpStep://跳转步骤
                            // Filled before the null check, so a jump step without a Step object
                            // still shows its name.
                            JumpStep.Parent = this.tabControl1;

                            txtStepJumpName.Text = m_Task.steps[i].StepName;
                            if (m_Task.steps[i].Step == null)
                                continue;

                            // A jType other than Loop or Jump leaves both radios as they were.
                            switch (((cStepJump)m_Task.steps[i].Step).jType)
                            { 
                                case cGlobal.StepJumpType.Loop:
                                    raLoopStep.Checked = true;

                                    break;
                                case cGlobal.StepJumpType.Jump:
                                    raJumpStep.Checked = true;

                                    break;
                            }
                            // NumericUpDown.Value throws ArgumentOutOfRangeException for a value
                            // outside the control's Minimum to Maximum range. StartStep, EndStep,
                            // OpStep and SpecifyCount must each fit their control.
                            udStartStep.Value = ((cStepJump)m_Task.steps[i].Step).StartStep;
                            udEndStep.Value = ((cStepJump)m_Task.steps[i].Step).EndStep;
                            udOpStep.Value = ((cStepJump)m_Task.steps[i].Step).OpStep;
                            udSpecifyCount.Value = ((cStepJump)m_Task.steps[i].Step).SpecifyCount;

                            switch (((cStepJump)m_Task.steps[i].Step).oType)
                            {
                                // panel4 is enabled only for Click and Input. LoopInputVariable and Select
                                // disable it, and other values leave it unchanged.
                                case cGlobal.ElemOpType.Click:
                                    raJumpClick.Checked = true;
                                    panel4.Enabled = true;
                                    break;
                                case cGlobal.ElemOpType.Input:
                                    raJumpInput.Checked = true;
                                    panel4.Enabled = true;
                                    break;
                                case cGlobal.ElemOpType.LoopInputVariable:
                                    raJumpLoopInputElem.Checked = true;
                                    panel4.Enabled = false;
                                    break;
                                case cGlobal.ElemOpType.Select:
                                    raJumpSelect.Checked = true;
                                    panel4.Enabled = false;
                                    break;
                            }
                            // These three fields are copied for every oType, including the ones
                            // that disable panel4. The stored values stay visible there.
                            txtJumpElem.Text = ((cStepJump)m_Task.steps[i].Step).elemXPath;
                            txtJumpElemValue.Text = ((cStepJump)m_Task.steps[i].Step).elemValue;
                            // The combo box text comes from cGlobal.ConvertName given inputType's
                            // integer value, so it is set through Text and not through a selected
                            // index.
                            comJumpInputType.Text = cGlobal.ConvertName((int)((cStepJump)m_Task.steps[i].Step).inputType);
                            switch (((cStepJump)m_Task.steps[i].Step).jCondition)
                            {
                                // udSpecifyCount is enabled only when the condition is
                                // SpecifyCount.
                                case cGlobal.JumpCondition.ErrorJump:
                                    raJumpErrNextStep.Checked = true;
                                    udSpecifyCount.Enabled = false;

                                    break;
                                case cGlobal.JumpCondition.IgnoreErr:
                                    raJumpIgnroErr.Checked = true;
                                    udSpecifyCount.Enabled = false;
                                    break;
                                case cGlobal.JumpCondition.SpecifyCount:
                                    raJumpSpecifyCount.Checked = true;
                                    udSpecifyCount.Enabled = true;
                                    break;
                            }
                            break;
                        case cGlobal.Step.SaveDB://保存结果
                            // The name is shown before the null check. The storage settings below
                            // are filled only when Step is present.
                            SaveDB.Parent = this.tabControl1;

                            txtSaveDBName.Text = m_Task.steps[i].StepName;
                            if (m_Task.steps[i].Step == null)
                                continue;

                            switch (((cStepSaveDB)m_Task.steps[i].Step).dbType)
                            {
                                // File types show panelSaveFile, database types show panelSaveDB,
                                // and SavePlugin shows panelSavePlugin. Each case sets all three
                                // panels so only one stays visible.
                                case cGlobal.SaveDBType.SaveTxt:
                                    // Each file or database case checks two radios: the group
                                    // (file or database) and the format within that group.
                                    // SavePlugin checks only raSavePlugin. A dbType with no case
                                    // leaves every radio and panel as it was.
                                    raSaveFile.Checked = true;
                                    raSaveTxt.Checked = true;

                                    this.panelSaveFile.Visible = true;
                                    this.panelSaveDB.Visible = false;
                                    this.panelSavePlugin.Visible = false;
                                    break;
                                case cGlobal.SaveDBType.SaveCSV:
                                    raSaveFile.Checked = true;
                                    raSaveCSV.Checked = true;

                                    this.panelSaveFile.Visible = true;
                                    this.panelSaveDB.Visible = false;
                                    this.panelSavePlugin.Visible = false;
                                    break;
                                case cGlobal.SaveDBType.SaveExcel:
                                    raSaveFile.Checked = true;
                                    raSaveExcel.Checked = true;

                                    this.panelSaveFile.Visible = true;
                                    this.panelSaveDB.Visible = false;
                                    this.panelSavePlugin.Visible = false;
                                    break;
                                case cGlobal.SaveDBType.SaveWord:
                                    raSaveFile.Checked = true;
                                    raSaveWord.Checked = true;

                                    this.panelSaveFile.Visible = true;
                                    this.panelSaveDB.Visible = false;
                                    this.panelSavePlugin.Visible = false;
                                    break;
                                case cGlobal.SaveDBType.SaveSqlite:
                                    raSaveDB.Checked = true;
                                    raSqlite.Checked = true;

                                    this.panelSaveFile.Visible = false;
                                    this.panelSaveDB.Visible = true;
                                    this.panelSavePlugin.Visible = false;
                                    break;
                                case cGlobal.SaveDBType.SaveMySql:
                                    raSaveDB.Checked = true;
                                    raMySql.Checked = true;

                                    this.panelSaveFile.Visible = false;
                                    this.panelSaveDB.Visible = true;
                                    this.panelSavePlugin.Visible = false;
                                    break;
                                case cGlobal.SaveDBType.SaveSqlServer:
                                    raSaveDB.Checked = true;
                                    raSqlServer.Checked = true;

                                    this.panelSaveFile.Visible = false;
                                    this.panelSaveDB.Visible = true;
                                    this.panelSavePlugin.Visible = false;
                                    break;
                                case cGlobal.SaveDBType.SaveOracle:
                                    raSaveDB.Checked = true;
                                    raOracle.Checked = true;

                                    this.panelSaveFile.Visible = false;
                                    this.panelSaveDB.Visible = true;
                                    this.panelSavePlugin.Visible = false;
                                    break;
                                case cGlobal.SaveDBType.SavePlugin:
                                    raSavePlugin.Checked = true;
                                    this.panelSaveFile.Visible = false;
                                    this.panelSaveDB.Visible = false;
                                    this.panelSavePlugin.Visible = true;
                                    break;
                            }

                            // All four settings are copied for every dbType, so controls on hidden
                            // panels still hold this step's values. For example, a SaveTxt step
                            // still puts dbConn into txtDataSource.
                            txtDataSource.Text = ((cStepSaveDB)m_Task.steps[i].Step).dbConn;
                            comTableName.Text = ((cStepSaveDB)m_Task.steps[i].Step).tableName;
                            txtInsertSql.Text = ((cStepSaveDB)m_Task.steps[i].Step).Sql;
                            txtFileName.Text = ((cStepSaveDB)m_Task.steps[i].Step).fileName;
                            break;

                        case cGlobal.Step.Pause://暂停步骤
                            PauseRun.Parent = this.tabControl1;

                            txtPauseStepName.Text = m_Task.steps[i].StepName;
                            // The stored interval is cast to float and then to decimal, which
                            // NumericUpDown.Value takes. For example, 1.5 becomes 1.5m. Each value
                            // must lie within its control's range or the assignment throws.
                            udMinPause.Value = (decimal)(float)((cStepPause)m_Task.steps[i].Step).PauseMinInterval;
                            udMaxPause.Value = (decimal)(float)((cStepPause)m_Task.steps[i].Step).PauseMaxInterval;

                            break;
                        case cGlobal.Step.Login://登录步骤
                            Login.Parent = this.tabControl1;

                            txtLoginName.Text = m_Task.steps[i].StepName;
                            cStepLogin stepLogin = new cStepLogin();

                            // The URL, user and password XPaths and their values are copied as
                            // stored. No case below changes these boxes.
                            txtLoginUrl.Text = ((cStepLogin)m_Task.steps[i].Step).LoginUrl;
                            txtUserXPath.Text = ((cStepLogin)m_Task.steps[i].Step).xPathUser;
                            txtUser.Text = ((cStepLogin)m_Task.steps[i].Step).UserValue;
                            txtPwdXPath.Text = ((cStepLogin)m_Task.steps[i].Step).xPathPwd;
                            txtPwd.Text = ((cStepLogin)m_Task.steps[i].Step).PwdValue;

                            // Set before the switch because the Custom case reads
                            // isClickVCode.Checked to enable the click-to-get controls.
                            isClickVCode.Checked = ((cStepLogin)m_Task.steps[i].Step).isClickVCode;
                            // The captcha XPath texts are filled for every gVCodeType. Only their
                            // Enabled states depend on the switch below.
                            txtClickGetVCode.Text = ((cStepLogin)m_Task.steps[i].Step).ClickVCodeXPath;
                            txtVCodeXPath.Text = ((cStepLogin)m_Task.steps[i].Step).xPathVCode;
                            txtLoginButXpath.Text = ((cStepLogin)m_Task.steps[i].Step).LoginButXPath;
                            txtLoginedUrl.Text = ((cStepLogin)m_Task.steps[i].Step).LoginGotoUrl;
                            txtVCodeImg.Text = ((cStepLogin)m_Task.steps[i].Step).xPathVCodeImg;

                            switch (((cStepLogin)m_Task.steps[i].Step).gVCodeType)
                            {
                                // NoneVCode disables every captcha control. Plugin only checks its
                                // radio and leaves the enabled states as they were.
                                case cGlobal.GetVCodeType.NoneVCode:
                                    raNoneVCode.Checked = true;
                                    isClickVCode.Enabled = false;
                                    txtClickGetVCode.Enabled = false;
                                    butSelectClickVCodeXPath.Enabled = false;
                                    txtVCodeImg.Enabled = false;
                                    butSelectVCodeImgXPath.Enabled = false;
                                    txtVCodeXPath.Enabled = false;
                                    butSelectVCodeXPath.Enabled = false;
                                    break;
                                // The click-to-get XPath controls follow the checkbox. The image
                                // and code controls are always enabled for Custom.
                                case cGlobal.GetVCodeType.Custom:
                                    raCustomVCode.Checked = true;
                                    isClickVCode.Enabled = true;
                                    if (isClickVCode.Checked)
                                    {
                                        txtClickGetVCode.Enabled = true;
                                        butSelectClickVCodeXPath.Enabled = true;
                                    }
                                    else
                                    {
                                        txtClickGetVCode.Enabled = false;
                                        butSelectClickVCodeXPath.Enabled = false;
                                    }
                                    txtVCodeImg.Enabled = true;
                                    butSelectVCodeImgXPath.Enabled = true;
                                    txtVCodeXPath.Enabled = true;
                                    butSelectVCodeXPath.Enabled = true;
                                    break;
                                case cGlobal.GetVCodeType.Plugin:
                                    raPluginVCode.Checked = true;
                                    break;
                            }
                            break;
                        case cGlobal.Step.EMPTY:
                            // The count covers pages left by SetNullTab and any page attached
                            // earlier in this loop. Only when there are none is the panel expanded
                            // at the start collapsed again.
                            if (this.tabControl1.TabPages.Count == 0)
                                this.splitContainer2.Panel2Collapsed = true;
                            break;
                        case cGlobal.Step.PageScroll://页面滚动
                            this.pageScroll.Parent = this.tabControl1;
                            txtPageScrollStepName.Text = m_Task.steps[i].StepName;
                            // Only ScollMiddle and ScollBottom check a radio. Any other
                            // pScrollType leaves both radios as they were, while the count and
                            // interval are still copied.
                            if (((cStepPageScroll)m_Task.steps[i].Step).pScrollType == cGlobal.ScollType.ScollMiddle)
                                this.raPageScrollMiddle.Checked = true;
                            else if (((cStepPageScroll)m_Task.steps[i].Step).pScrollType == cGlobal.ScollType.ScollBottom)
                                this.raPageScrollBottom.Checked = true;
                            // pScrollCount goes straight into the NumericUpDown, and
                            // pScrollInterval goes through float to decimal. Both must lie within
                            // their controls' ranges or the assignment throws.
                            this.udPageScrollCount.Value = ((cStepPageScroll)m_Task.steps[i].Step).pScrollCount;
                            this.udPageScrollInterval.Value = (decimal)(float)(((cStepPageScroll)m_Task.steps[i].Step).pScrollInterval);

                            break;
                        case cGlobal.Step.MergeData://合并列表
                            this.pageMergeData.Parent = this.tabControl1;
                            txtMergeDataStepName.Text = m_Task.steps[i].StepName;
                            // A MergeDataType other than these three checks no radio. The Enabled
                            // states below then follow whichever radio was already checked.
                            if (((cStepMergeData)m_Task.steps[i].Step).MergeDataType == cGlobal.MergeType.GatherData)
                                this.raMergeGatherData.Checked = true;
                            else if (((cStepMergeData)m_Task.steps[i].Step).MergeDataType == cGlobal.MergeType.Default)
                                this.raMergeDataNormal.Checked = true;
                            else if (((cStepMergeData)m_Task.steps[i].Step).MergeDataType == cGlobal.MergeType.ByPK)
                                this.raMergeDataPK.Checked = true;
                            // The data indexes are used by a normal or key merge, the key only by a key merge.
                            this.nMData1.Enabled = !this.raMergeGatherData.Checked;
                            this.nMData2.Enabled = !this.raMergeGatherData.Checked;
                            this.txtPK.Enabled = this.raMergeDataPK.Checked;

                            // Data1, Data2 and PK are filled even when their controls were just
                            // disabled. For example, a GatherData merge still shows its stored
                            // indexes, greyed out.
                            this.nMData1.Value = ((cStepMergeData)m_Task.steps[i].Step).Data1;
                            this.nMData2.Value = ((cStepMergeData)m_Task.steps[i].Step).Data2;
                            this.txtPK.Text = ((cStepMergeData)m_Task.steps[i].Step).PK;
                            break;
                    }

                }
            }

            // When isSave was not "true" on entry, the fills above must not leave the form looking
            // saved.
            if (!v)
            { 
                isSave.Text = "false";
            }

        }
        /// <summary>
        /// 选择获取数据规则XPath
        /// </summary>
        private void butXPathGDataRule_Click(object sender, EventArgs e)
        {
            // When isGatherList is checked, m_isDoubleSelect is set and m_MouseDownCount restarts
            // at 0 before selection begins. Otherwise both keep their current values.
            if (this.isGatherList.Checked)
            {
                m_isDoubleSelect = true;
                m_MouseDownCount = 0;
            }
            // activeControl is set to "txtGRule" before SelectXPath is called. Anything in that
            // call that reads activeControl sees this target and not one left by another button.
            activeControl = "txtGRule";
            SelectXPath();
        }
        /// <summary>
        /// 添加一个采集规则
        /// </summary>
        private void cmdAddGData_Click(object sender, EventArgs e)
        {
            // The button does no work of its own. It passes 0 to SaveGatherRule, and whatever
            // checks or list changes follow happen there.
            SaveGatherRule(0);
        }
    }
}

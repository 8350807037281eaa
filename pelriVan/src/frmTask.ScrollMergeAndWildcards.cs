/*
 * Event handlers for the task editor form. Each handler copies one control's value into the
 * current step, m_Task.steps[m_CurIndex], after casting that step to the concrete step type the
 * visible panel edits. Most handlers also set the hidden isSave control to "true", which
 * FormClosing checks. Other handlers only switch panels or enable controls, splice wildcard tokens
 * into text boxes at the caret, or pick an output file name. Only the jump input-type handler
 * checks the index and the step type first; the rest expect the panel shown to match the current
 * step's type.
 */
using System;
using System.Windows.Forms;

using Soukey;
using Soukey.Net;
using lordaRen;
using lordaRen.Task;
using WeifenLuo.WinFormsUI.Docking;
using Gecko;
using SoukeyCommon;


namespace pelriVan
{
    public partial class frmTask : DockContent
    {
        #region 工作流控制步骤
        #region 事件
        #region 基事件
        /// <summary>
        /// isSave holds "true" whenever any editor handler has changed the task since the last save.
        /// Answering No cancels the close and keeps the edits. Any other answer lets the form close
        /// and drops them.
        /// </summary>
        private void frmTask_FormClosing(object sender, FormClosingEventArgs e)
        {
                // Because of the && short-circuit, the question box appears only when there are
                // unsaved changes; with isSave anything other than "true" the form closes without
                // asking.
                if (isSave.Text == "true" && MessageBox.Show("跳转步骤尚未保存，放弃修改？", "系统提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.No)
                {
                    // Setting Cancel keeps the form open with the step edits still in memory, so
                    // the user can save them with one of the step buttons.
                    e.Cancel = true;
                }
        }
        /// <summary>
        /// The value is written when the selection changes, while the current step is a jump
        /// step (IniData selects the first item before any step is shown).
        /// </summary>
        private void comJumpInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checking m_CurIndex against the list count first keeps the indexer from throwing
            // when the step list is empty. The 'is' test then skips the write when another kind of
            // step is current, so filling the combo for a different step does not mark the task
            // dirty.
            if (m_CurIndex < m_Task.steps.Count && m_Task.steps[m_CurIndex].Step is cStepJump)
            {
                ((cStepJump)m_Task.steps[m_CurIndex].Step).inputType = (cGlobal.InputValueType)cGlobal.ConvertID(comJumpInputType.Text);
                isSave.Text = "true";
            }
        }

        #endregion
        #endregion
        #endregion

        #region 数据模拟事件

        #region 模拟事件
        #region 基事件
        /// <summary>
        /// 用于点击特定元素
        /// </summary>

        private void txtClickElemIFrame_TextChanged(object sender, EventArgs e)
        {
            ((cStepOpElem)m_Task.steps[m_CurIndex].Step).elemIframe = txtClickElemIFrame.Text;
            // The cast on the line above is unchecked, so this handler expects the current step to
            // be a cStepOpElem.
            isSave.Text = "true";
        }
        /// <summary>
        /// Clears MyBrowser's navigation history and then removes cookies through the static Xpcom
        /// call. Being static, that call is not tied to this one browser instance.
        /// </summary>
        private void toolMenuClear_Click(object sender, EventArgs e)
        {
            MyBrowser.History.Clear();
            Gecko.Xpcom.DeleteAllCookies();
        }
        /// <summary>
        /// Acts only when the radio becomes checked: it shows the click panel, hides the input and
        /// select panels, and sets the operation to LoopClick. Unchecking it changes nothing here,
        /// so another option's handler has to set the new operation type.
        /// </summary>
        private void raMutilClick_Click(object sender, EventArgs e)
        {
            if (raMutilClick.Checked)
            {
                pannelClick.Visible = true;
                panelInput.Visible = false;
                panelSelect.Visible = false;
                //点击ui上的按钮之后将step的属性设置为多点全部
                ((cStepOpElem)m_Task.steps[m_CurIndex].Step).opType = cGlobal.ElemOpType.LoopClick;
                isSave.Text = "true";
            }
        }
        private void raNoneVCode_CheckedChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Stores the XPath of the login captcha image on the current step. The cast expects that
        /// step to be a cStepLogin.
        /// </summary>
        private void txtVCodeImg_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)m_Task.steps[m_CurIndex].Step).xPathVCodeImg = txtVCodeImg.Text;
            isSave.Text = "true";
        }

        private void butSelectVCodeImgXPath_Click(object sender, EventArgs e)
        {
            // Records which text box should receive the picked XPath, by its name, before
            // SelectXPath runs.
            activeControl = "txtVCodeImg";
            SelectXPath();
        }
        #endregion

        #region 杂乱的
        /// <summary>
        /// Resizing the container and dragging its splitter both call ScrollResize, so the scroll
        /// bars are recomputed whenever the visible area changes.
        /// </summary>
        private void splitContainer2_Resize(object sender, EventArgs e)
        {
            ScrollResize();
        }

        private void splitContainer2_SplitterMoved(object sender, SplitterEventArgs e)
        {
            ScrollResize();
        }

        /// <summary>
        /// 登陆详细设置滚动条滚动触发
        /// </summary>

        private void ScrollLogin_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolls by moving the panel up rather than by native scrolling. A scroll value of
            // 120 puts the panel's top at -120, hiding its first 120 pixels above the container.
            panelLogin.Top = -e.NewValue;
        }

        /// <summary>
        /// Same negative-offset scrolling as the login panel, applied to the data-gathering panel.
        /// </summary>
        private void ScrollGetData_Scroll(object sender, ScrollEventArgs e)
        {
            panelGetData.Top = -e.NewValue;
        }
        #endregion

        #endregion

        #endregion

        #region 网页滚动
        private void butPageScrollStep_Click(object sender, EventArgs e)
        {
            // The button only persists the whole task; the fields were already written into the
            // step as they changed.
            SaveTask();
        }

        private void txtPageScrollStepName_TextChanged(object sender, EventArgs e)
        {            
            // Runs on every keystroke: the step name and the tree node label change together, so
            // the tree always shows the name being typed.
            m_Task.steps[m_CurIndex].StepName = txtPageScrollStepName.Text;
            UpdateCurTreeNodeName(txtPageScrollStepName.Text);
            isSave.Text = "true";
        }

        private void raPageScrollMiddle_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void raPageScrollBottom_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void udPageScrollCount_ValueChanged(object sender, EventArgs e)
        {
            ((cStepPageScroll)m_Task.steps[m_CurIndex].Step).pScrollCount = (int)udPageScrollCount.Value;
            isSave.Text = "true";
        }

        private void udPageScrollInterval_ValueChanged(object sender, EventArgs e)
        {
            ((cStepPageScroll)m_Task.steps[m_CurIndex].Step).pScrollInterval = (float)udPageScrollInterval.Value;
            isSave.Text = "true";
        }


        private void raPageScrollMiddle_Click(object sender, EventArgs e)
        {
            // The type is written only while this radio is checked. Unlike most handlers, this one
            // sets isSave on every click, checked or not.
            if (raPageScrollMiddle.Checked)
            {
                ((cStepPageScroll)m_Task.steps[m_CurIndex].Step).pScrollType = cGlobal.ScollType.ScollMiddle;
            }
            isSave.Text = "true";
        }

        /// <summary>
        /// Mirrors the middle option: it writes ScollBottom only when checked and marks the task
        /// dirty on every click.
        /// </summary>
        private void raPageScrollBottom_Click(object sender, EventArgs e)
        {
            if (raPageScrollBottom.Checked)
            {
                ((cStepPageScroll)m_Task.steps[m_CurIndex].Step).pScrollType = cGlobal.ScollType.ScollBottom;
            }
            isSave.Text = "true";
        }
        #endregion

        #region 数据合并
        private void cmdBrowser_Click(object sender, EventArgs e)
        {
            // The dialog's title and filter follow whichever output format radio is checked. If
            // none is checked, the dialog keeps the settings from its previous use.
            if (raSaveTxt.Checked)
            {
                saveFileDialog1.Title = "保存txt文本";
                saveFileDialog1.InitialDirectory = Program.getPrjPath();
                saveFileDialog1.Filter = "txt文本文件(*.txt)|*.txt";
            }
            else if (raSaveCSV.Checked)
            {
                saveFileDialog1.Title = "保存CSV文本";
                saveFileDialog1.InitialDirectory = Program.getPrjPath();
                saveFileDialog1.Filter = "CSV文本文件(*.CSV)|*.CSV";
            }
            else if (raSaveExcel.Checked)
            {
                saveFileDialog1.Title = "保存excel文档";
                saveFileDialog1.InitialDirectory = Program.getPrjPath();
                saveFileDialog1.Filter = "excel文件(*.xls)|*.xls";
            }
            else if (raSaveWord.Checked)
            {
                saveFileDialog1.Title = "保存word文档";
                saveFileDialog1.InitialDirectory = Program.getPrjPath();
                saveFileDialog1.Filter = "word文件(*.doc)|*.doc";
            }

            // txtFileName changes only when the user confirms; cancelling leaves the earlier name
            // in place.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtFileName.Text = saveFileDialog1.FileName;
            }
        }

        private void cmdInsertFileDate_Click(object sender, EventArgs e)
        {
            int _sPos = txtFileName.SelectionStart;
            int _sLen = txtFileName.SelectionLength;
            string _sIns = "{Date}";

            // Replaces the current selection with the token, or inserts it at the caret when
            // nothing is selected. For "data.txt" with the caret at 4 and no selection, the text
            // becomes "data" + "{Date}" + ".txt".
            txtFileName.Text = txtFileName.Text.Substring(0, _sPos) + _sIns + txtFileName.Text.Substring(_sPos + _sLen, txtFileName.Text.Length - _sPos - _sLen);
            // Moves the caret past the inserted token: 4 + 6 = 10 in the example above.
            txtFileName.SelectionStart = _sPos + _sIns.Length;

            txtFileName.ScrollToCaret();
        }
        private void raSaveTxt_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void txtMergeDataStepName_TextChanged(object sender, EventArgs e)
        {
            // Like the page-scroll name handler, this updates both the step and its tree node on
            // each keystroke.
            m_Task.steps[m_CurIndex].StepName = txtMergeDataStepName.Text;
            UpdateCurTreeNodeName(txtMergeDataStepName.Text);
            isSave.Text = "true";
        }
        private void raMergeDataNormal_Click(object sender, EventArgs e)
        {
            // Default merging uses both data indexes but no primary key, so the PK box is
            // disabled.
            if (raMergeDataNormal.Checked)
            {
                ((cStepMergeData)m_Task.steps[m_CurIndex].Step).MergeDataType = cGlobal.MergeType.Default;
                nMData1.Enabled = true;
                nMData2.Enabled = true;
                txtPK.Enabled = false;
                isSave.Text = "true";
            }
        }

        private void raMergeDataPK_Click(object sender, EventArgs e)
        {
            // Key-based merging enables the PK box along with both indexes. The else branch
            // disables the PK box again, and isSave is set whether or not the radio ended up
            // checked.
            if (raMergeDataPK.Checked)
            {
                ((cStepMergeData)m_Task.steps[m_CurIndex].Step).MergeDataType = cGlobal.MergeType.ByPK;
                txtPK.Enabled = true;
                nMData1.Enabled = true;
                nMData2.Enabled = true;

            }
            else
            {
                txtPK.Enabled = false;
            }
            isSave.Text = "true";
        }

        /// <summary>
        /// Stores the first data index for the merge step. It is truncated to int like the other
        /// numeric fields.
        /// </summary>
        private void nMData1_ValueChanged(object sender, EventArgs e)
        {
            ((cStepMergeData)m_Task.steps[m_CurIndex].Step).Data1 = (int)nMData1.Value;
            isSave.Text = "true";
        }

        /// <summary>
        /// Stores the second data index for the merge step, in the same way as the first.
        /// </summary>
        private void nMData2_ValueChanged(object sender, EventArgs e)
        {
            ((cStepMergeData)m_Task.steps[m_CurIndex].Step).Data2 = (int)nMData2.Value;
            isSave.Text = "true";
        }

        private void txtPK_TextChanged(object sender, EventArgs e)
        {
            ((cStepMergeData)m_Task.steps[m_CurIndex].Step).PK = txtPK.Text;
            isSave.Text = "true";
        }

        private void butMergeDataStep_Click(object sender, EventArgs e)
        {
            SaveTask();
        }
        #endregion

        #region 采集列表页
        private void raOverDeault_Click(object sender, EventArgs e)
        {
            // Normal page-end detection needs no flag text, so the flag box is disabled; the
            // stored OverFlag value is left as it was.
            if (raOverDeault.Checked)
            {
                ((cStepGetUrls)m_Task.steps[m_CurIndex].Step).OverType = cGlobal.PageOverType.Normal;
                txtOverFlag.Enabled = false;
                isSave.Text = "true";
            }
        }

        private void raOverFlag_Click(object sender, EventArgs e)
        {
            // Flag-based detection enables the flag box, whose text txtOverFlag_TextChanged writes
            // to the step.
            if (raOverFlag.Checked)
            {
                ((cStepGetUrls)m_Task.steps[m_CurIndex].Step).OverType = cGlobal.PageOverType.FlagCheck;
                txtOverFlag.Enabled = true;
                isSave.Text = "true";
            }
        }
        private void txtOverFlag_TextChanged(object sender, EventArgs e)
        {
            ((cStepGetUrls)m_Task.steps[m_CurIndex].Step).OverFlag = txtOverFlag.Text;
            isSave.Text = "true";
        }
        #endregion

        #region 采集网页数据
        #region 基事件
        private void raGather_Click(object sender, EventArgs e)
        {
            // Switches the rule controls on for page gathering. This handler and
            // raGatherTable_Click only toggle controls and write nothing to the step.
            if (raGather.Checked)
            {
                isGatherList.Enabled = true;
                panel3.Enabled = true;
                raXPath.Enabled = true;
                raRule.Enabled = true;
                raRegex.Enabled = true;
                panelRegex.Enabled = true;
                panelNormal.Enabled = true;
                panelXPath.Enabled = true;
            }

        }

        private void raGatherTable_Click(object sender, EventArgs e)
        {
            // Table gathering turns off every rule-type radio and rule panel that raGather_Click
            // turns on.
            if (raGatherTable.Checked)
            {
                isGatherList.Enabled = false;
                panel3.Enabled = false;
                raXPath.Enabled = false;
                raRule.Enabled = false;
                raRegex.Enabled = false;
                panelRegex.Enabled = false;
                panelNormal.Enabled = false;
                panelXPath.Enabled = false;
            }
        }

        private void raJumpSpecifyCount_Click(object sender, EventArgs e)
        {
            // Selecting a fixed jump count stores that condition and enables the count box, whose
            // value udSpecifyCount_ValueChanged writes to the step.
            if (raJumpSpecifyCount.Checked)
            {
                ((cStepJump)m_Task.steps[m_CurIndex].Step).jCondition = cGlobal.JumpCondition.SpecifyCount;
                udSpecifyCount.Enabled = true;
                isSave.Text = "true";
            }

        }

        private void udSpecifyCount_ValueChanged(object sender, EventArgs e)
        {
            ((cStepJump)m_Task.steps[m_CurIndex].Step).SpecifyCount = (int)udSpecifyCount.Value;
            isSave.Text = "true";
        }

        private void listGData_Click(object sender, EventArgs e)
        {
            // Loads the selected row into the editor. Column 0 holds the name, column 1 the data
            // type and column 2 the rule text. The name is also kept in Tag, so it survives later
            // edits to the name box.
            if (listGData.SelectedItems.Count > 0)
            {
                txtGName.Text = listGData.SelectedItems[0].Text;
                txtGName.Tag = listGData.SelectedItems[0].Text;

                // A data type matching none of the four cases leaves all the type radios as they
                // were.
                switch (listGData.SelectedItems[0].SubItems[1].Text)
                {
                    case "网址列表":
                        raGather.Checked = true;
                        raGatherTable.Checked = false;
                        raGTextData.Checked = true;

                        break;
                    case "文件下载":
                        raGather.Checked = true;
                        raGatherTable.Checked = false;
                        raDownloadData.Checked = true;

                        break;
                    case "文本和图片":
                        raGather.Checked = true;
                        raGatherTable.Checked = false;
                        raGTextAndImg.Checked = true;
                        break;
                    case "本地数据":
                        raGather.Checked = false;
                        raGatherTable.Checked = true;
                        break;
                }

                // The rule text's prefix picks the rule mode and its panel, and the prefix is
                // stripped before the rule is shown. The XPath and regex branches also remove
                // "全部". Text with none of the three prefixes leaves the rule boxes unchanged.
                string tempStr = listGData.SelectedItems[0].SubItems[2].Text;
                if (tempStr.StartsWith("XPath："))
                {
                    raXPath.Checked = true;
                    panelXPath.Visible = true;
                    panelNormal.Visible = false;
                    panelRegex.Visible = false;
                    txtGRule.Text = tempStr.Replace("XPath：", "").Replace("全部", "");
                }
                else if (tempStr.StartsWith("起始规则："))
                {
                    raRule.Checked = true;
                    panelXPath.Visible = false;
                    panelNormal.Visible = true;
                    panelRegex.Visible = false;
                    txtGRule.Text = tempStr.Replace("起始规则：", "");
                }
                else if (tempStr.StartsWith("正则表达式："))
                {
                    raRegex.Checked = true;
                    panelXPath.Visible = false;
                    panelNormal.Visible = false;
                    panelRegex.Visible = true;
                    txtRegex.Text = tempStr.Replace("正则表达式：", "").Replace("全部", "");
                }

                // The test is > 0, not >= 0, so a "---循环" marker only counts after some rule text.
                // For example, "XPath：//a---循环" checks isGatherList.
                if (tempStr.IndexOf("---循环") > 0)
                {
                    isGatherList.Checked = true;
                }
                else
                {
                    isGatherList.Checked = false;
                }

                // Editing stays disabled until a row has been selected and loaded here.
                cmdEditGData.Enabled = true;
            }
        }

        private void cmdEditGData_Click(object sender, EventArgs e)
        {
            SaveGatherRule(1);
        }
        #endregion

        #region 数据合并节点

        /// <summary>
        /// Merging gathered data uses neither data index nor a primary key, so all three inputs are
        /// disabled.
        /// </summary>
        private void raMergeGatherData_Click(object sender, EventArgs e)
        {
            if (raMergeGatherData.Checked)
            {
                ((cStepMergeData)m_Task.steps[m_CurIndex].Step).MergeDataType = cGlobal.MergeType.GatherData;
                nMData1.Enabled = false;
                nMData2.Enabled = false;
                txtPK.Enabled = false;
                isSave.Text = "true";

            }
        }
        #endregion

        #region 通配符
        private void cmdGetStart_Click(object sender, EventArgs e)
        {
            // Opens the wildcard menu relative to the button, at x 0 and y 21.
            rmenuStartWildcard.Show(cmdGetStart, 0, 21);
        }

        private void cmdGetEnd_Click(object sender, EventArgs e)
        {
            rmenuEndWildcard.Show(cmdGetEnd, 0, 21);
        }

        /// <summary>
        /// Uses the same selection-replacing splice as the {Date} insertion. With txtStart "ab",
        /// the caret at 1 and no selection, inserting "#d#" gives "a#d#b" with the caret at 4.
        /// </summary>
        private void InsertStartPosWildcard(string ss)
        {
            int _sPos = txtStart.SelectionStart;
            int _sLen = txtStart.SelectionLength;

            txtStart.Text = txtStart.Text.Substring(0, _sPos) + ss + txtStart.Text.Substring(_sPos + _sLen, txtStart.Text.Length - _sPos - _sLen);
            txtStart.SelectionStart = _sPos + ss.Length;

            txtStart.ScrollToCaret();
        }

        /// <summary>
        /// Same splice as the start version, applied to the end-position box.
        /// </summary>
        private void InsertEndPosWildcard(string ss)
        {
            int _sPos = txtEnd.SelectionStart;
            int _sLen = txtEnd.SelectionLength;

            txtEnd.Text = txtEnd.Text.Substring(0, _sPos) + ss + txtEnd.Text.Substring(_sPos + _sLen, txtEnd.Text.Length - _sPos - _sLen);
            txtEnd.SelectionStart = _sPos + ss.Length;

            txtEnd.ScrollToCaret();
        }

        /// <summary>
        /// Each end-menu item inserts its own fixed token through InsertEndPosWildcard.
        /// </summary>
        private void rmenuEndWildcardNum_Click(object sender, EventArgs e)
        {
            InsertEndPosWildcard("#d#");
        }

        private void rmenuEndWildcardLetter_Click(object sender, EventArgs e)
        {
            InsertEndPosWildcard("#w#");
        }

        private void rmenuEndWildcardAny_Click(object sender, EventArgs e)
        {
            InsertEndPosWildcard("#any#");
        }

        private void rmenuEndWildcardRegex_Click(object sender, EventArgs e)
        {
            InsertEndPosWildcard("#Regex#");
        }

        /// <summary>
        /// Each start-menu item inserts the same tokens as the end menu, into txtStart instead.
        /// </summary>
        private void rmenuStartWildcardNum_Click(object sender, EventArgs e)
        {
            InsertStartPosWildcard("#d#");
        }

        private void rmenuStartWildcardLetter_Click(object sender, EventArgs e)
        {
            InsertStartPosWildcard("#w#");
        }

        private void rmenuStartWildcardAny_Click(object sender, EventArgs e)
        {
            InsertStartPosWildcard("#any#");
        }

        private void rmenuStartWildcardRegex_Click(object sender, EventArgs e)
        {
            InsertStartPosWildcard("#Regex#");
        }
        #endregion

        #endregion


        /// <summary>
        /// The custom-letter box is usable only while this check box is ticked; its text is kept
        /// when it is disabled.
        /// </summary>
        private void checkBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox6.Checked)
            {
                txtCustomLetter.Enabled = true;
            }
            else
            {
                txtCustomLetter.Enabled = false;
            }
        }

        /// <summary>
        /// Designer dispose: the components container is released only on an explicit dispose, and
        /// base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Handlers for the task editor's save, pause and login step panels copy each control's value into
 * the selected step, m_Task.steps[m_CurIndex].Step, cast to the step type that panel edits, and
 * set isSave.Text to "true" to mark unsaved changes. Some handlers assign another control's Text,
 * so that control's own TextChanged handler then pushes the value into the step too. Other
 * handlers switch which panels or inputs are visible or enabled, keep the Back and Forward menu
 * items in line with the Gecko browser, and build collection rule text from the start and end
 * boundary boxes.
 */
using cTool = SoukeyCommon.cTool;
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using Gecko;

using Soukey;
using SoukeyCommon;
using SoukeyControl;
using lordaRen.Task;
using lordaRen;
using pelriVanEngine;
using WeifenLuo.WinFormsUI.Docking;


namespace pelriVan
{
    public partial class frmTask : DockContent
    {
        /// <summary>
        /// Setting txtDataSource.Text raises txtDataSource_TextChanged when the text differs, which
        /// is how the passed connection string reaches the step's dbConn.
        /// </summary>
        private void GetDataSource(string strDataConn)
        {
            txtDataSource.Text = strDataConn;       
        }

        private void raSaveFile_Click(object sender, EventArgs e)
        {
            // Acts only when the radio button ends up checked; a click that leaves it unchecked
            // changes nothing.
            if (raSaveFile.Checked == true)
            {
                panelSaveFile.Visible = true;
                panelSaveDB.Visible = false;
                panelSavePlugin.Visible = false;
                // Exactly one of the three save panels is shown. "true" marks the task as
                // having unsaved changes.
                isSave.Text = "true";
            }
        }

        private void raSaveDB_Click(object sender, EventArgs e)
        {
            if (raSaveDB.Checked == true)
            {
                panelSaveFile.Visible = false;
                panelSaveDB.Visible = true;
                panelSavePlugin.Visible = false;
                isSave.Text = "true";
            }
        }

        private void raSavePlugin_Click(object sender, EventArgs e)
        {
            if (raSavePlugin.Checked == true)
            {
                panelSaveFile.Visible = false;
                panelSaveDB.Visible = false;
                panelSavePlugin.Visible = true;
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// Builds a starter INSERT statement for the chosen table, quoting the name according to
        /// the checked database radio button, and shows it in txtInsertSql; that assignment raises
        /// txtInsertSql_TextChanged, which stores it as the step's Sql.
        /// </summary>
        private void comTableName_SelectedIndexChanged(object sender, EventArgs e)
        {
            string sql = string.Empty;
            if (raSqlite.Checked == true)
            {
                sql = "Insert into [" + comTableName.Text + "](";
            }
            else if (raSqlServer.Checked == true)
            {
                sql = "Insert into [" + comTableName.Text + "](";
            }
            else if (raMySql.Checked == true)
            {
                // MySQL quotes the table name with backticks, Oracle with double quotes. The other
                // branches use square brackets.
                sql = "Insert into `" + comTableName.Text + "`(";
            }
            else if (raOracle.Checked == true)
            {
                sql = "Insert into \"" + comTableName.Text + "\"(";
            }
            // The column list and value list start empty, so for SQLite and a table named orders
            // the text becomes Insert into [orders]() values(). If none of the four database radio
            // buttons is checked, sql stays empty and the result is just ") values()".
            string str = "";
            string str2 = "";
            if (str != "")
            {
                str = str.Substring(0, str.Length - 1);
                str2 = str2.Substring(0, str2.Length - 1);
            }
            sql = sql + str + ") values(" + str2 + ")";
            txtInsertSql.Text = sql;
            ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).tableName = comTableName.Text;

            isSave.Text = "true";
        }

        /// <summary>
        /// Runs both for typed edits and for text set by comTableName_SelectedIndexChanged, so
        /// either way the step's Sql follows the box.
        /// </summary>
        private void txtInsertSql_TextChanged(object sender, EventArgs e)
        {
            ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).Sql = txtInsertSql.Text;
            isSave.Text = "true";
        }

        /// <summary>
        /// SQLite gets a fixed connection string pointing at out\out.db3 under
        /// Program.getPrjPath(), and button12 is disabled; the Text assignment passes through
        /// txtDataSource_TextChanged into dbConn.
        /// </summary>
        private void raSqlite_Click(object sender, EventArgs e)
        {
            if (raSqlite.Checked == true)
            {
                ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbType = cGlobal.SaveDBType.SaveSqlite;
                button12.Enabled = false;
                txtDataSource.Text = "data source=" + Program.getPrjPath() + @"out\out.db3;user id=pelrivan";
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// MySQL, SQL Server and Oracle share one pattern: button12 is enabled and txtDataSource is
        /// cleared, which through txtDataSource_TextChanged also empties the step's dbConn until a
        /// new connection string is entered.
        /// </summary>
        private void raMySql_Click(object sender, EventArgs e)
        {
            if (raMySql.Checked == true)
            {
                ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbType = cGlobal.SaveDBType.SaveMySql;
                button12.Enabled = true;
                txtDataSource.Text = "";
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// Same steps as raMySql_Click, recording SaveSqlServer as the target type.
        /// </summary>
        private void raSqlServer_Click(object sender, EventArgs e)
        {
            if (raSqlServer.Checked == true)
            {
                ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbType = cGlobal.SaveDBType.SaveSqlServer;
                button12.Enabled = true;
                txtDataSource.Text = "";
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// Same steps as raMySql_Click, recording SaveOracle as the target type.
        /// </summary>
        private void raOracle_Click(object sender, EventArgs e)
        {
            if (raOracle.Checked == true)
            {
                ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbType = cGlobal.SaveDBType.SaveOracle;
                button12.Enabled = true;
                txtDataSource.Text = "";
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// The file-style targets (text, CSV, Excel, Word) change only dbType; they leave button12
        /// and txtDataSource as the previous choice left them.
        /// </summary>
        private void raSaveTxt_Click(object sender, EventArgs e)
        {
            if (raSaveTxt.Checked == true)
            {
                ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbType = cGlobal.SaveDBType.SaveTxt;
                isSave.Text = "true";
            }
        }

        private void raSaveCSV_Click(object sender, EventArgs e)
        {
            if (raSaveCSV.Checked == true)
            {
                ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbType = cGlobal.SaveDBType.SaveCSV;
                isSave.Text = "true";
            }
        }

        private void raSaveExcel_Click(object sender, EventArgs e)
        {
            if (raSaveExcel.Checked == true)
            {
                ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbType = cGlobal.SaveDBType.SaveExcel;
                isSave.Text = "true";
            }
        }

        private void raSaveWord_Click(object sender, EventArgs e)
        {
            if (raSaveWord.Checked == true)
            {
                ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbType = cGlobal.SaveDBType.SaveWord;
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// Every change to the box, typed or set from code, is copied into dbConn.
        /// </summary>
        private void txtDataSource_TextChanged(object sender, EventArgs e)
        {
            ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).dbConn = txtDataSource.Text;
            isSave.Text = "true";
        }

        /// <summary>
        /// Keeps tableName current for typed names too, since SelectedIndexChanged fires only when
        /// an item is picked from the list.
        /// </summary>
        private void comTableName_TextChanged(object sender, EventArgs e)
        {
            ((cStepSaveDB)(m_Task.steps[m_CurIndex].Step)).tableName = comTableName.Text;
            isSave.Text = "true";
        }

        /// <summary>
        /// NumericUpDown.Value is a decimal and is narrowed to float here, so a value such as 1.5
        /// is kept exactly but values with many decimal places can round.
        /// </summary>
        private void udMinPause_ValueChanged(object sender, EventArgs e)
        {
            ((cStepPause)(m_Task.steps[m_CurIndex].Step)).PauseMinInterval = (float)udMinPause.Value;
            isSave.Text = "true";
        }

        private void udMaxPause_ValueChanged(object sender, EventArgs e)
        {
            ((cStepPause)(m_Task.steps[m_CurIndex].Step)).PauseMaxInterval = (float)udMaxPause.Value;
            isSave.Text = "true";
        }

        private void raMouseMove_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The login handlers from here on assume the selected step is a cStepLogin; with any other
        /// step type the cast throws InvalidCastException.
        /// </summary>
        private void txtUserXPath_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).xPathUser = txtUserXPath.Text;
            isSave.Text = "true";
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).UserValue = txtUser.Text;
            isSave.Text = "true";
        }

        private void txtPwdXPath_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).xPathPwd = txtPwdXPath.Text;
            isSave.Text = "true";
        }

        private void txtPwd_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).PwdValue = txtPwd.Text;
            isSave.Text = "true";
        }

        /// <summary>
        /// Choosing no verification code disables every verification-code input: the click-to-fetch
        /// option and XPath, and the image and region fields with their picker buttons.
        /// </summary>
        private void raNoneVCode_Click(object sender, EventArgs e)
        {
            if (raNoneVCode.Checked == true)
            {
                isClickVCode.Enabled = false;
                txtClickGetVCode.Enabled = false;
                butSelectClickVCodeXPath.Enabled = false;
                txtVCodeImg.Enabled = false;
                butSelectVCodeImgXPath.Enabled = false;
                txtVCodeXPath.Enabled = false;
                butSelectVCodeXPath.Enabled = false;
                ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).gVCodeType = cGlobal.GetVCodeType.NoneVCode;
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// Custom mode re-enables the image and region fields, while the click-to-fetch pair
        /// follows isClickVCode.Checked, the same rule isClickVCode_CheckedChanged applies, so both
        /// paths leave those controls matching the check box.
        /// </summary>
        private void raCustomVCode_Click(object sender, EventArgs e)
        {
            if (raCustomVCode.Checked == true)
            {
                isClickVCode.Enabled = true;
                if (isClickVCode.Checked == true)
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
                ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).gVCodeType = cGlobal.GetVCodeType.Custom;
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// Plugin mode records only gVCodeType; it does not touch which verification-code controls
        /// are enabled, so they keep the state the previous mode left.
        /// </summary>
        private void raPluginVCode_Click(object sender, EventArgs e)
        {
            if (raPluginVCode.Checked == true)
            {
                ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).gVCodeType = cGlobal.GetVCodeType.Plugin;
                isSave.Text = "true";
            }
        }

        /// <summary>
        /// The click-to-fetch XPath box and its picker are enabled only while this box is checked,
        /// and the flag is then stored in the step.
        /// </summary>
        private void isClickVCode_CheckedChanged(object sender, EventArgs e)
        {
            if (isClickVCode.Checked == true)
            {
                txtClickGetVCode.Enabled = true;
                butSelectClickVCodeXPath.Enabled = true;
            }
            else
            {
                txtClickGetVCode.Enabled = false;
                butSelectClickVCodeXPath.Enabled = false;
            }
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).isClickVCode = isClickVCode.Checked;                
            isSave.Text = "true";            
        }

        private void txtClickGetVCode_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).ClickVCodeXPath = txtClickGetVCode.Text;
            isSave.Text = "true";
        }

        private void txtVCodeXPath_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).xPathVCode = txtVCodeXPath.Text;
            isSave.Text = "true";
        }

        private void txtLoginButXpath_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).LoginButXPath = txtLoginButXpath.Text;
            isSave.Text = "true";
        }

        private void txtLoginedUrl_TextChanged(object sender, EventArgs e)
        {
            ((cStepLogin)(m_Task.steps[m_CurIndex].Step)).LoginGotoUrl = txtLoginedUrl.Text;
            isSave.Text = "true";
        }

        /// <summary>
        /// Each picker button first stores which login field the selection is for in activeControl,
        /// then calls SelectXPath; the assignment comes first so the value is already in place when
        /// SelectXPath runs.
        /// </summary>
        private void butSelectUserXPath_Click(object sender, EventArgs e)
        {
            activeControl = login_User;
            SelectXPath();
        }

        private void butSelectPwdXPath_Click(object sender, EventArgs e)
        {
            activeControl = login_Pwd;
            SelectXPath();
        }

        private void butSelectClickVCodeXPath_Click(object sender, EventArgs e)
        {
            activeControl = login_ClickVCode;
            SelectXPath();
        }

        private void butSelectVCodeXPath_Click(object sender, EventArgs e)
        {
            activeControl = login_VCodeRegion;
            SelectXPath();
        }

        private void butSelectLoginXPath_Click(object sender, EventArgs e)
        {
            activeControl = login_LoginButton;
            SelectXPath();
        }

        /// <summary>
        /// Unlike the login pickers, this one also sets sXpath to the input selection mode before
        /// selecting; the login pickers leave sXpath as it was.
        /// </summary>
        private void cmdInputElem_Click(object sender, EventArgs e)
        {
            activeControl = input_elem;
            sXpath = cGlobal.SelectXpath.input;
            SelectXPath();
        }

        /// <summary>
        /// The sender is cast to GeckoWebBrowser, so this handler works only when wired to a Gecko
        /// browser's event; it mirrors CanGoBack onto the Back menu item.
        /// </summary>
        private void MyBrowser_CanGoBackChanged(object sender, EventArgs e)
        {
            GeckoWebBrowser gv = (GeckoWebBrowser)sender;
            if (gv.CanGoBack)
                toolMenuBack.Enabled = true;
            else
                toolMenuBack.Enabled = false;
        }

        /// <summary>
        /// Same as the back handler, mirroring CanGoForward onto the Forward menu item.
        /// </summary>
        private void MyBrowser_CanGoForwardChanged(object sender, EventArgs e)
        {
            GeckoWebBrowser gv = (GeckoWebBrowser)sender;
            if (gv.CanGoForward)
                toolMenuForward.Enabled = true;
            else
                toolMenuForward.Enabled = false;
        }

        /// <summary>
        /// While m_isBlocking is true, each navigation in the browser is cancelled before it
        /// starts.
        /// </summary>
        private void MyBrowser_Navigating(object sender, Gecko.Events.GeckoNavigatingEventArgs e)
        {
            if (m_isBlocking)
                e.Cancel = true;
        }

        private void treeStep_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Delete on the step tree removes a step, where the toolbar's delete may.
            if (e.KeyCode == Keys.Delete && toolMenuDelStep.Enabled)
                DelStep();
        }
        /// <summary>
        /// These three switch the visible rule-editing panel; unlike the save-target switches, they
        /// do not set isSave.
        /// </summary>
        private void raXPath_Click(object sender, EventArgs e)
        {
            if (raXPath.Checked == true)
            {
                panelXPath.Visible = true;
                panelNormal.Visible = false;
                panelRegex.Visible = false;
            }
        }

        private void raRule_Click(object sender, EventArgs e)
        {
            if (raRule.Checked == true)
            {
                panelXPath.Visible = false;
                panelNormal.Visible = true;
                panelRegex.Visible = false;
            }
        }

        private void raRegex_Click(object sender, EventArgs e)
        {
            if (raRegex.Checked == true)
            {
                panelXPath.Visible = false;
                panelNormal.Visible = false;
                panelRegex.Visible = true;
            }
        }


        /// <summary>
        /// Builds a rule that captures any text, matched lazily, between the start and end
        /// boundaries. Both boxes are first cleaned with cTool.ClearFlag and written back, so the
        /// user sees the cleaned text, and are then passed through cTool.RegexReplaceTrans.
        /// $CustomArea is removed in any letter case, $CurRecords only in that exact case. With
        /// prepared boundaries A and B the result is regex(A)(.+?))regex(B).
        /// </summary>
        private void CreateGatherRule1()
        {
            string rule = "regex(";

            txtStart.Text = cTool.ClearFlag(txtStart.Text);
            string start = cTool.RegexReplaceTrans(txtStart.Text, false);
            // The pattern \$CustomArea matches the literal text $CustomArea, so only that
            // placeholder is stripped from the transformed start text.
            start = Regex.Replace(start, "\\$CustomArea", "", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            start = start.Replace("$CurRecords", "");              //当前条

            txtEnd.Text = cTool.ClearFlag(txtEnd.Text);
            string end = cTool.RegexReplaceTrans(txtEnd.Text, false);
            end = Regex.Replace(end, "\\$CustomArea", "", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            end = end.Replace("$CurRecords", "");              //当前条


            string v = string.Empty;
            v = "(.+?)";
            string sRule = rule;
            sRule = sRule + start + ")" + v + ")regex(" + end + ")";
            rule = sRule;
            txtGRule.Text = rule;
        }
            
        /// <summary>
        /// Same boundary preparation as CreateGatherRule1, but the capture is limited to a
        /// bracketed set assembled from the checked character-type boxes.
        /// </summary>
        private void CreateGatherRule()
        {
            string rule = "regex(";

            txtStart.Text = cTool.ClearFlag(txtStart.Text);
            string start = cTool.RegexReplaceTrans(txtStart.Text, false);
            start = Regex.Replace(start, "\\$CustomArea", "", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            start = start.Replace("$CurRecords", "");              //当前条

            txtEnd.Text = cTool.ClearFlag(txtEnd.Text);
            string end = cTool.RegexReplaceTrans(txtEnd.Text, false);
            end = Regex.Replace(end, "\\$CustomArea", "", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            end = end.Replace("$CurRecords", "");              //当前条

            
            // v collects the fixed label text of each checked box in order from checkBox1 to
            // checkBox6, with checkBox6 adding txtCustomLetter.Text after its label; entries are
            // joined with no separator.
            string v = string.Empty;
            if (checkBox1.Checked == true)
            {
                if (v != "")
                {
                    v = v +  "数字";
                }
                else
                {
                    v = v + "数字";
                }
            }
            if (checkBox2.Checked == true)
            {
                if (v != "")
                {
                    v = v + "大写字母";
                }
                else
                {
                    v = v + "大写字母";
                }
            }
            if (checkBox3.Checked == true)
            {
                if (v != "")
                {
                    v = v + "小写字母";
                }
                else
                {
                    v = v + "小写字母";
                }
            }
            if (checkBox4.Checked == true)
            {
                if (v != "")
                {
                    v = v + "特殊字符";
                }
                else
                {
                    v = v + "特殊字符";
                }
            }
            if (checkBox5.Checked == true)
            {
                if (v != "")
                {
                    v = v + "汉字";
                }
                else
                {
                    v = v + "汉字";
                }
            }
            if (checkBox6.Checked == true)
            {
                if (v != "")
                {
                    v = v + "自定义: " + txtCustomLetter.Text;
                }
                else
                {
                    v = v + "自定义: " + txtCustomLetter.Text;
                }
            }
            // If no box is checked, v falls back to .+? and the rule becomes
            // regex(A)([.+?]+?)regex(B) for prepared boundaries A and B.
            if (v == string.Empty)
            {
                v = ".+?";
            }

            string sRule = rule;
            // v goes inside square brackets followed by a lazy one-or-more quantifier, set between
            // the regex( ) wrappers of the start and end boundaries; for example, with only
            // checkBox1 checked the middle part is the checkBox1 label inside brackets followed by
            // +?.
            sRule = sRule + start + ")([" + v + "]+?)regex(" + end + ")";
            rule = sRule;
            txtGRule.Text = rule;
        }
    }
}

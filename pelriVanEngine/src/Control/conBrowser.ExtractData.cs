/*
 * Builds a DataTable of gathered fields from the loaded page for one gathering step, with one
 * string column per rule in gData.gDataRules. Rules fall into three kinds: rules starting with "/"
 * feed one combined pattern that runs over a cleaned copy of the body; "XPath：" rules go to
 * GetXPathData; "正则表达式：" and "起始规则：" rules become per-column regexes, the latter built by
 * StartEndRuleRegex. The three passes fill rows by position, so match n of each pass lands in
 * table row n. The task's gather variables then rewrite or drop rows column by column. Finally,
 * DownLoad and Link columns trigger downloads into the task's save path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using SoukeyResource;
using lordaRen;
using lordaRen.Task;

namespace pelriVanEngine.Control
{
    public partial class conBrowser : UserControl
    {
        /// <summary>
        /// 将编辑器的起始规则 regex(起始)([字符类型]+?)regex(结束) 转为正则表达式，取起始与结束之间所选类型的文字
        /// </summary>
        private string StartEndRuleRegex(string rule)
        {
            // The pattern splits the editor rule into three groups: the text inside the first
            // regex(...), the kind names inside ([...]+?), and the text inside the last
            // regex(...). Singleline lets these parts span line breaks. The first and third parts
            // are copied into the result unchanged, so they must already be regex text.
            System.Text.RegularExpressions.Match m = System.Text.RegularExpressions.Regex.Match(rule, @"^regex\((.*)\)\(\[(.*)\]\+\?\)regex\((.*)\)$", System.Text.RegularExpressions.RegexOptions.Singleline);
            // Several kind names can sit side by side here, for example "数字小写字母". Each one is
            // replaced by its range below, so together they form a single character class.
            string kinds = m.Groups[2].Value;
            string letters = "";
            if (kinds.IndexOf("自定义: ") >= 0)
            {
                // The +5 skips the marker itself, which is five characters long including its
                // trailing space.
                foreach (char c in kinds.Substring(kinds.IndexOf("自定义: ") + 5))
                    letters = letters + "\\u" + ((int)c).ToString("x4");
                // Cutting off the marker and the custom characters means the name replacements
                // below only see the named kinds.
                kinds = kinds.Substring(0, kinds.IndexOf("自定义: "));
            }
            // A kinds text of exactly ".+?" stands for any character. Inside a class, "\s\S"
            // matches every character, line breaks included.
            if (kinds == ".+?")
                kinds = "\\s\\S";
            kinds = kinds.Replace("数字", "0-9").Replace("大写字母", "A-Z").Replace("小写字母", "a-z").Replace("特殊字符", "\\p{P}\\p{S}").Replace("汉字", "\\u4e00-\\u9fa5");
            // When the outer parts contain no groups, the typed run is capture group 1, which is
            // the group the regex pass reads. (?-i) turns off case-insensitivity inside the group,
            // so A-Z and a-z stay distinct even under IgnoreCase. Example:
            // "regex(<b>)([数字]+?)regex(</b>)" yields "<b>((?-i)[0-9]+?)</b>", which captures "42"
            // from "<b>42</b>".
            return m.Groups[1].Value + "((?-i)[" + kinds + letters + "]+?)" + m.Groups[3].Value;
        }

        /// <summary>
        /// Takes the page address, the loaded document and one gathering step, and returns a table
        /// whose columns follow gData.gDataRules in order. The pattern, XPath and variable-rule
        /// stages rethrow errors as SoukeyException with a message naming the stage. The method
        /// also uses control members: currentTask supplies the variables and the save path, browser
        /// supplies the cookie, workPath is passed to helper objects, and logHandler receives a
        /// progress line.
        /// </summary>
        private DataTable ExtractDataTable(string address, Gecko.GeckoDocument doc, cStepGetData gData)
        {
            // The plugin rule can replace this instance with the table it returns, so every later
            // stage reads the result through this variable.
            DataTable collectingData = new DataTable();
            // i is reused across stages: depending on the stage it indexes rules, result rows or
            // task variables.
            int i, j;
            // The combined pattern text, built from every rule that starts with "/". If no rule
            // starts with "/", it stays empty and the pattern pass is skipped.
            string xpath_string = "";
            // Set when any rule has type DownLoad; it enables the download loop at the end.
            bool isGetXpath = false;
            // This check comes after the table is created but before any columns are added, so a
            // null document yields null rather than an empty table.
            if (doc == null) return null;
            // Set when any rule uses the "XPath：" prefix; it enables the GetXPathData pass.
            bool haveXpath = false;
            // Holds one expression per XPath rule, each carrying its column index so results can
            // be written back to the right column.
            List<Soukey.Gather.cXPathExpression> xpath_rule_list = new List<Soukey.Gather.cXPathExpression>();
            // Set when any rule has type Link; it triggers DownloadMatchedFiles after the variable
            // rules have run.
            bool ReservePath = false;
            // Maps a column index to its finished regex. Each index appears at most once, because
            // each rule is visited once.
            Dictionary<int, string> regex_rule_list = new Dictionary<int, string>();

            // Column names come straight from ruleName, and later stages address cells by these
            // names. DataColumnCollection.Add throws DuplicateNameException when two rules share a
            // name, so rule names must be unique within a step.
            for (i = 0; i < gData.gDataRules.Count; i++)
                collectingData.Columns.Add(new DataColumn(gData.gDataRules[i].ruleName, typeof(string)));

            // A rule can set the DownLoad or Link flag and still be classified by its prefix
            // below. Only the XPath branch ends the iteration early with continue.
            for (i = 0; i < gData.gDataRules.Count; i++)
            {
                if (gData.gDataRules[i].dType == cGlobal.GatherDataType.DownLoad)
                {
                    isGetXpath = true;
                }
                if (gData.gDataRules[i].dType == cGlobal.GatherDataType.Link)
                {
                    ReservePath = true;
                }


                // Rules that start with "/" are path-style rules for the combined pattern. They
                // still reach the prefix tests below, but cannot satisfy them.
                if (gData.gDataRules[i].DataRule.StartsWith("/") || gData.gDataRules[i].DataRule.StartsWith("//"))
                {
                    string tmpxpath = gData.gDataRules[i].DataRule;
                    // tmpxpath becomes the whole match (Groups[0]). That match needs a "//"
                    // somewhere after the opening "/" and ends at a line end. If nothing matches,
                    // Groups[0] is empty and only the wrapper tags are added for this rule.
                    if (tmpxpath.StartsWith("/"))
                    {
                        System.Text.RegularExpressions.Match mh = System.Text.RegularExpressions.Regex.Match(tmpxpath,
                            "(/.+?)(//{1}.+?)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                        tmpxpath = mh.Groups[0].ToString();
                    }
                    else if (tmpxpath.StartsWith("//"))
                    {
                        System.Text.RegularExpressions.Match mh = System.Text.RegularExpressions.Regex.Match(tmpxpath,
                            "(/.+?)(//{1}.+?)$", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                        tmpxpath = mh.Groups[0].ToString();
                    }
                    // The first "/" rule opens the text with "<html><body>". Every rule, first or
                    // not, then adds "<ruleName>", its path text and a closing "</body></html>".
                    // Example: rules A and B give
                    // "<html><body><A>pathA</body></html><B>pathB</body></html>". This text is
                    // later used as a regex pattern, so every character in it counts as regex
                    // syntax.
                    if (xpath_string == "")
                    {
                        xpath_string = xpath_string + "<html><body><" + gData.gDataRules[i].ruleName + ">";
                        xpath_string = xpath_string + tmpxpath;
                        xpath_string = xpath_string + "</body></html>";
                    }
                    else
                    {
                        xpath_string = xpath_string + "<" + gData.gDataRules[i].ruleName + ">";
                        xpath_string = xpath_string + tmpxpath;
                        xpath_string = xpath_string + "</body></html>";
                    }

                }

                // The prefix uses a full-width colon, so a rule written with an ASCII colon does
                // not take this branch.
                if (gData.gDataRules[i].DataRule.StartsWith("XPath："))
                {
                    haveXpath = true;
                    // The lookbehind keeps everything after the prefix. Because Multiline is set
                    // and '.' stops at line breaks, only the rest of the first line becomes the
                    // expression.
                    System.Text.RegularExpressions.Match mX = System.Text.RegularExpressions.Regex.Match(gData.gDataRules[i].DataRule,
                   @"(?<=^XPath：).+", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                    string myXpathStr = mX.Groups[0].ToString();

                    // Each XPath rule gets its own expression object, and all of them are
                    // evaluated together later in a single GetXPathData call.
                    Soukey.Gather.cXPathExpression xPathE = new Soukey.Gather.cXPathExpression();
                    xPathE.XPath = myXpathStr;
                    // ColIndex ties the result to column i. The columns of GetXPathData's result
                    // are read back by parsing their names as these indexes.
                    xPathE.ColIndex = i;
                    // The data type chooses what is read from each node. TextAndImg reads the
                    // node's HTML; DownLoad and Link read HREF, so those columns hold addresses
                    // for the download stage; any other type reads inner text.
                    if (gData.gDataRules[i].dType == cGlobal.GatherDataType.TextAndImg)
                        xPathE.NodePrty = cGlobalParas.HtmlNodeTextType.HTML;
                    else if (gData.gDataRules[i].dType == cGlobal.GatherDataType.DownLoad || gData.gDataRules[i].dType == cGlobal.GatherDataType.Link)
                        xPathE.NodePrty = cGlobalParas.HtmlNodeTextType.HREF;
                    else
                        xPathE.NodePrty = cGlobalParas.HtmlNodeTextType.InnerText;
                    xpath_rule_list.Add(xPathE);
                    // continue keeps an XPath rule out of the regex prefix tests below.
                    continue;
                }

                // Substring(6) drops the six-character "正则表达式：" prefix and keeps the rest verbatim
                // as the pattern. "起始规则：" is five characters long, and its remainder is converted
                // by StartEndRuleRegex. A rule with none of these prefixes and no leading "/"
                // still gets a column but no extraction, so its cells stay DBNull until a variable
                // rule fills them.
                if (gData.gDataRules[i].DataRule.StartsWith("正则表达式："))
                    regex_rule_list.Add(i, gData.gDataRules[i].DataRule.Substring(6));
                else if (gData.gDataRules[i].DataRule.StartsWith("起始规则："))
                    regex_rule_list.Add(i, StartEndRuleRegex(gData.gDataRules[i].DataRule.Substring(5)));
            }

            // The number of rule columns, fixed before the variable rules run. Task variables are
            // later matched by name only against these columns.
            int xmlColumns = gData.gDataRules.Count;

            DataRow dr;
            int count = 0;
            System.Text.RegularExpressions.MatchCollection matches;
            try
            {
                // The pattern pass runs first, so its matches define the first rows of the table.
                if (xpath_string != "")
                {
                    dr = null;
                    matches = null;
                    try
                    {
                        // The pattern runs on a cleaned copy of the body markup, not on the
                        // document itself: input values are emptied, script blocks are removed and
                        // "<br>" is dropped, so none of these reach the match. The regex rules
                        // further down use the uncleaned OuterHtml instead.
                        string repdoc = doc.Body.OuterHtml;
                        // The value attribute is kept but its quoted text is emptied: "<input
                        // type=x value=\"abc\">" becomes "<input type=x value=\"\">". The pattern
                        // needs a space before value.
                        repdoc = System.Text.RegularExpressions.Regex.Replace(repdoc, "(<input[^>]+ value=\")[^\"]+?(\")", "$1$2", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                        // Cuts out script blocks: each match starts at "<script" and ends lazily
                        // at the following "</script>" tag.
                        repdoc = System.Text.RegularExpressions.Regex.Replace(repdoc, "(<script.+?)(?=<\\/?script)[\\w\\W\\s\\S]*?(<\\/script>)", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                        // Only the exact lowercase "<br>" is removed; forms such as "<BR>" or
                        // "<br/>" remain.
                        repdoc = repdoc.Replace("<br>", "");
                        // Carriage returns are removed so that a pattern written over several
                        // lines joins into one; lone "\n" characters stay in the pattern.
                        xpath_string = xpath_string.Replace("\r\n", "").Replace("\r", "");
                        // MatchWithTimeout takes the pattern first and the input second, the same
                        // order used in the regex-rule pass.
                        matches = MatchWithTimeout(xpath_string, repdoc);
                    }
                    catch (Exception ex)
                    {
                        // The table is dropped before rethrowing, and the outer catch then wraps
                        // the error in SoukeyException with a message asking the user to check the
                        // matching rules.
                        collectingData = null;
                        throw ex;
                    }
                    // Each match becomes one new row. Only the columns of "/" rules are filled,
                    // each from the group whose name equals the rule name; the other columns stay
                    // DBNull for the later passes. A rule name that is not a group in the pattern
                    // yields an empty string.
                    foreach (System.Text.RegularExpressions.Match mt in matches)
                    {
                        dr = collectingData.NewRow();
                        count++;
                        for (i = 0; i < gData.gDataRules.Count; i++)
                        {
                            if (gData.gDataRules[i].DataRule.StartsWith("/") || gData.gDataRules[i].DataRule.StartsWith("//"))
                                dr[i] = mt.Groups[gData.gDataRules[i].ruleName].ToString();
                        }
                        collectingData.Rows.Add(dr);
                        dr = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the pattern pass, including the one wrapped above, is reported
                // with this message followed by the original message.
                throw new SoukeyCommon.SoukeyException("采集内容未设置有效匹配规则，请检查匹配规则！" + ex.Message);
            }
            try
            {
                // XPath results are merged by position: row i of the XPath table goes into row i
                // of the result if that row exists, otherwise a new row is appended. Example: 3
                // rows from the pattern pass and 5 XPath rows fill the XPath columns of the first
                // 3 rows and append 2 rows in which only the XPath columns are set.
                if (haveXpath)
                {
                    DataTable dt = GetXPathData(doc, xpath_rule_list);
                    for (i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i < collectingData.Rows.Count)
                        {
                            foreach (DataColumn dc in dt.Columns)
                                collectingData.Rows[i][int.Parse(dc.ToString())] = dt.Rows[i][dc];
                        }
                        else
                        {
                            // A new row gets only the XPath columns; every other column of it
                            // stays DBNull.
                            dr = collectingData.NewRow();
                            foreach (DataColumn dc in dt.Columns)
                                dr[int.Parse(dc.ToString())] = dt.Rows[i][dc];


                            count++;
                            collectingData.Rows.Add(dr);
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                // Any failure in this pass is reported as an XPath node error, with the original
                // message appended.
                throw new SoukeyCommon.SoukeyException("获取XPATH节点内容出错：" + ex.Message);
            }

            //正则表达式和起始规则：每个匹配为该列的一行，有分组时取第一个分组
            foreach (KeyValuePair<int, string> regexRule in regex_rule_list)
            {
                // Each regex rule is matched against the original body markup, not the cleaned
                // copy. If MatchWithTimeout returns null, the rule is skipped because the loop
                // condition checks for it.
                matches = MatchWithTimeout(regexRule.Value, doc.Body.OuterHtml);
                for (i = 0; matches != null && i < matches.Count; i++)
                {
                    // Match i writes row i. When the table is exactly one row short, a blank row
                    // is appended first, so a rule with more matches than rows extends the table.
                    // Example: with 2 existing rows and 4 matches, rows 0 and 1 are updated and
                    // rows 2 and 3 are added.
                    if (i == collectingData.Rows.Count)
                        collectingData.Rows.Add(collectingData.NewRow());
                    // When the pattern has groups, group 1 is stored; for StartEndRuleRegex output
                    // this keeps the typed run without its start and end text. Without groups, the
                    // whole match is stored.
                    collectingData.Rows[i][regexRule.Key] = matches[i].Groups.Count > 1 ? matches[i].Groups[1].Value : matches[i].Value;
                }
            }

            i = 0;
            xpath_rule_list = null;
            // The progress line reports the row count before any variable rule adds or removes
            // rows.
            if (logHandler != null) logHandler(this, new cExportLogEventArgs(SoukeyResource.cGlobalParas.LogType.运行提示, "正在处理变量规则（本次共有数据[" + collectingData.Rows.Count + "]条）……"));
            // Variable rules run in the order of currentTask.Variable and, within one variable, in
            // the order of its varRule list, so each rule sees the output of the one before it.
            // Only variables of type Gather whose name equals one of this step's rule names take
            // part.
            for (i = 0; i < currentTask.Variable.Count; i++)
            {
                if (currentTask.Variable[i].vType == cGlobal.VariableType.Gather)
                {
                    for (int k = 0; k < xmlColumns; k++)
                    {
                        // Matching is by exact name. A variable whose name fits no column of this
                        // step is ignored, and fieldName is the column the variable's rules act
                        // on.
                        if (currentTask.Variable[i].vName == gData.gDataRules[k].ruleName)
                        {
                            string fieldName = currentTask.Variable[i].vName;
                            for (j = 0; j < currentTask.Variable[i].varRule.Count; j++)
                            {
                                switch (currentTask.Variable[i].varRule[j].FieldRuleType)
                                {
                                    // DataClear deletes whole rows. With an empty FieldRule, rows
                                    // whose cell is empty are deleted, including DBNull cells,
                                    // because DBNull.ToString() is empty. Otherwise a row is
                                    // deleted when the regex finds a match anywhere in the cell.
                                    // The p-- after each removal revisits the same index, since
                                    // the next row shifts into it.
                                    case (int)cGlobalParas.FieldRuleType.DataClear:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                if (currentTask.Variable[i].varRule[j].FieldRule.ToString() == "")
                                                {
                                                    if (collectingData.Rows[p][fieldName].ToString() == "")
                                                    {
                                                        collectingData.Rows.Remove(collectingData.Rows[p]);
                                                        p--;
                                                    }
                                                }
                                                else if (System.Text.RegularExpressions.Regex.IsMatch(collectingData.Rows[p][fieldName].ToString(),
                                                    currentTask.Variable[i].varRule[j].FieldRule.ToString()) == true)
                                                {
                                                    collectingData.Rows.Remove(collectingData.Rows[p]);
                                                    p--;
                                                }

                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.DataClear) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // DataRetain keeps a row only if its cell matches at least one
                                    // of the '|'-separated alternatives, and deletes all other
                                    // rows. An empty alternative, such as one produced by a
                                    // trailing '|', matches every cell and so keeps every row.
                                    case (int)cGlobalParas.FieldRuleType.DataRetain:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string mydrep = currentTask.Variable[i].varRule[j].FieldRule.ToString().Trim();
                                                // These conditions mean the rule starts with "<%"
                                                // and has a '>' after it; the text between them is a
                                                // column name, so "<%Title>" gives "Title". When
                                                // that column exists, the row's own text in it
                                                // becomes the pattern for this row. Otherwise the
                                                // rule text itself is split and used.
                                                if ((mydrep.IndexOf("<%") == 0) && (mydrep.IndexOf(">") > 1))
                                                {
                                                    string mytesp = mydrep.Substring(2, mydrep.IndexOf(">") - 2);
                                                    if (collectingData.Columns.Contains(mytesp))
                                                    {
                                                        mydrep = collectingData.Rows[p][mytesp].ToString();
                                                    }
                                                }
                                                string[] myr = mydrep.Split('|');
                                                bool isreep = false;
                                                for (int n = 0; n < myr.Length; n++)
                                                {
                                                    if (System.Text.RegularExpressions.Regex.IsMatch(collectingData.Rows[p][fieldName].ToString(),
                            myr[n]) == true)
                                                    {
                                                        isreep = true;
                                                        break;
                                                    }

                                                }
                                                // A row is deleted only when none of the
                                                // alternatives matched; p-- then keeps the loop on
                                                // the row that moved into this index.
                                                if (!isreep)
                                                {
                                                    collectingData.Rows.Remove(collectingData.Rows[p]);
                                                    p--;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.DataRetain) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Each cell is replaced with cTool.getTxt applied to its text.
                                    case (int)cGlobalParas.FieldRuleType.DataTrimEmpty:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = SoukeyCommon.cTool.getTxt(collectingData.Rows[p][fieldName].ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.DataTrimEmpty) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 增加前序字段 puts the rule text in front of each cell. DBNull
                                    // cells count as empty text, so they end up holding just the
                                    // rule text.
                                    case (int)cGlobalParas.FieldRuleType.增加前序字段:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = currentTask.Variable[i].varRule[j].FieldRule + collectingData.Rows[p][fieldName].ToString();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.增加前序字段) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 增加后续字段 appends the rule text to each cell; for example, a
                                    // rule ".jpg" turns "a" into "a.jpg".
                                    case (int)cGlobalParas.FieldRuleType.增加后续字段:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {

                                                collectingData.Rows[p][fieldName] = collectingData.Rows[p][fieldName].ToString() + currentTask.Variable[i].varRule[j].FieldRule;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.增加后续字段) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 保留前序字段 drops the first n characters, where n is the rule
                                    // parsed as an integer. Example: n = 2 turns "abcdef" into
                                    // "cdef", and cells of length n or less are left unchanged.
                                    // The rule is parsed inside the row loop, so a non-numeric
                                    // rule fails on the first row, while a table with no rows
                                    // never parses it.
                                    case (int)cGlobalParas.FieldRuleType.保留前序字段:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                int objLeng = collectingData.Rows[p][fieldName].ToString().Length;
                                                int oportLeng = int.Parse(currentTask.Variable[i].varRule[j].FieldRule.ToString());
                                                if (collectingData.Rows[p][fieldName].ToString().Length > oportLeng)
                                                {
                                                    collectingData.Rows[p][fieldName] = collectingData.Rows[p][fieldName].ToString().Substring(oportLeng, objLeng - oportLeng);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.保留前序字段) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 保留后续字段 drops the last n characters: n = 2 turns "abcdef"
                                    // into "abcd", and cells of length n or less are left
                                    // unchanged.
                                    case (int)cGlobalParas.FieldRuleType.保留后续字段:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                int objLeng = collectingData.Rows[p][fieldName].ToString().Length;
                                                int oportLeng = int.Parse(currentTask.Variable[i].varRule[j].FieldRule.ToString());
                                                if (collectingData.Rows[p][fieldName].ToString().Length > oportLeng)
                                                {
                                                    collectingData.Rows[p][fieldName] = collectingData.Rows[p][fieldName].ToString().Substring(0, objLeng - oportLeng);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.保留后续字段) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Trim strips leading and trailing white space from each cell.
                                    case (int)cGlobalParas.FieldRuleType.GatherLessTrim:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = collectingData.Rows[p][fieldName].ToString().Trim();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.GatherLessTrim) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // The rule must be longer than 15 characters, which is the
                                    // combined length of its three five-character markers;
                                    // otherwise the rule is skipped and cells stay as they are.
                                    // The search text is cut from between "<替换段>" and "<换新段>", and
                                    // the new text is everything after "<新换段>". String.Replace
                                    // then swaps every exact, case-sensitive occurrence.
                                    case (int)cGlobalParas.FieldRuleType.替换字符串:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string rep_txtCtrl_FieldExp = currentTask.Variable[i].varRule[j].FieldRule;
                                                if (rep_txtCtrl_FieldExp.Length > 15)
                                                {
                                                    string orginStr = rep_txtCtrl_FieldExp;
                                                    string repOrginStr = orginStr.Substring(orginStr.IndexOf("<替换段>") + 5, orginStr.IndexOf("<换新段>") - orginStr.IndexOf("<替换段>") - 5);
                                                    string newRepOrginStr = orginStr.Substring(orginStr.IndexOf("<新换段>") + 5);
                                                    collectingData.Rows[p][fieldName] = collectingData.Rows[p][fieldName].ToString().Replace(repOrginStr, newRepOrginStr);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.替换字符串) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Uses the same rule layout as the plain replacement, but the
                                    // search text is a regex applied case-insensitively. Two
                                    // replacement words are special: "<br>" inserts a carriage
                                    // return and "<LF>" a line feed. Any other replacement text is
                                    // a .NET replacement pattern, so "$1" refers to the first
                                    // captured group.
                                    case (int)cGlobalParas.FieldRuleType.正则执行替换:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string txt_FieldExp = currentTask.Variable[i].varRule[j].FieldRule;
                                                if (txt_FieldExp.Length > 15)
                                                {
                                                    string orginStr = txt_FieldExp;
                                                    string repOrginStr = orginStr.Substring(orginStr.IndexOf("<替换段>") + 5, orginStr.IndexOf("<换新段>") - orginStr.IndexOf("<替换段>") - 5);
                                                    string newRepOrginStr = orginStr.Substring(orginStr.IndexOf("<新换段>") + 5);
                                                    if (newRepOrginStr == "<br>")
                                                    {
                                                        collectingData.Rows[p][fieldName] = System.Text.RegularExpressions.Regex.Replace(collectingData.Rows[p][fieldName].ToString(), repOrginStr, "\r",
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                                                    }
                                                    else if (newRepOrginStr == "<LF>")
                                                    {
                                                        collectingData.Rows[p][fieldName] = System.Text.RegularExpressions.Regex.Replace(collectingData.Rows[p][fieldName].ToString(), repOrginStr, "\n",
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                                                    }
                                                    else
                                                    {
                                                        collectingData.Rows[p][fieldName] = System.Text.RegularExpressions.Regex.Replace(collectingData.Rows[p][fieldName].ToString(), repOrginStr, newRepOrginStr,
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.正则执行替换) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 正则清除 blanks the whole cell whenever the regex matches
                                    // anywhere in it. Unlike DataClear, the row itself is kept.
                                    case (int)cGlobalParas.FieldRuleType.正则清除:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                if (System.Text.RegularExpressions.Regex.IsMatch(collectingData.Rows[p][fieldName].ToString(),
                                                    currentTask.Variable[i].varRule[j].FieldRule.ToString()))
                                                {
                                                    collectingData.Rows[p][fieldName] = "";
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.正则清除) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    case (int)cGlobalParas.FieldRuleType.替换Unicode编码:
                                        try
                                        {
                                            System.Text.RegularExpressions.Regex rega = new System.Text.RegularExpressions.Regex(@"(?i)\\[uU]([0-9a-f]{4})", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {

                                                string Unicode_str = collectingData.Rows[p][fieldName].ToString().Trim();
                                                for (System.Text.RegularExpressions.Match m = rega.Match(Unicode_str); m.Success; m = m.NextMatch())
                                                {
                                                    string aka1 = m.Value;
                                                    // Substring(2, 4) skips the backslash and the letter
                                                    // u and reads the four hex digits as a number.
                                                    int unicode = int.Parse(aka1.Substring(2, 4), System.Globalization.NumberStyles.HexNumber);
                                                    string msg = string.Format("{0}", (char)unicode);
                                                    Unicode_str = Unicode_str.Replace(aka1, msg);
                                                }
                                                collectingData.Rows[p][fieldName] = Unicode_str;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.替换Unicode编码) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // HtmlDecode turns entities into characters; for example,
                                    // "&amp;" becomes "&".
                                    case (int)cGlobalParas.FieldRuleType.HtmlDecode:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = System.Web.HttpUtility.HtmlDecode(collectingData.Rows[p][fieldName].ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.HtmlDecode) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Removes opening and closing FONT tags of any case, together
                                    // with their attributes, and keeps the text between them; the
                                    // cell is trimmed first.
                                    case (int)cGlobalParas.FieldRuleType.TrimFontStyle:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string orginFontString = collectingData.Rows[p][fieldName].ToString().Trim();
                                                collectingData.Rows[p][fieldName] = System.Text.RegularExpressions.Regex.Replace(orginFontString, "(?i)</?FONT[^>]*>", "",
                                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.TrimFontStyle) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // GetTextImage runs first, and RemoveCSS then works on its
                                    // output.
                                    case (int)cGlobalParas.FieldRuleType.GatherHtmlTextImage:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string orginFontString = collectingData.Rows[p][fieldName].ToString().Trim();
                                                collectingData.Rows[p][fieldName] = SoukeyCommon.cTool.RemoveCSS(SoukeyCommon.cTool.GetTextImage(orginFontString));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.GatherHtmlTextImage) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Each opening or closing HTML tag, in any case, is replaced
                                    // by "<br>" after the cell is trimmed.
                                    case (int)cGlobalParas.FieldRuleType.RemoveHtml:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string orginFontString = collectingData.Rows[p][fieldName].ToString().Trim();
                                                collectingData.Rows[p][fieldName] = System.Text.RegularExpressions.Regex.Replace(orginFontString, "(?i)</?HTML[^>]*>", "<br>",
                                                    System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.RemoveHtml) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 分行成列 turns one cell into several rows. The split pattern is
                                    // cut from the rule between the "<反代段>" marker and the rule's
                                    // last '>', and rules of 7 characters or fewer are skipped.
                                    // The first piece stays in the original row; each further
                                    // piece goes into a copy of that row. The copies are collected
                                    // in dt so the loop never visits rows it has just created, and
                                    // they are merged in at the end.
                                    case (int)cGlobalParas.FieldRuleType.分行成列:
                                        try
                                        {
                                            string myReq = currentTask.Variable[i].varRule[j].FieldRule;
                                            if (myReq.Length > 7)
                                            {
                                                // dt gets the same column names, all typed string,
                                                // so a copied ItemArray fits column for column and
                                                // Merge can match the columns by name.
                                                DataTable dt = new DataTable();
                                                for (int p = 0; p < collectingData.Columns.Count; p++)
                                                {
                                                    dt.Columns.Add(new DataColumn(collectingData.Columns[p].ColumnName, typeof(string)));
                                                }
                                                for (int p = 0; p < collectingData.Rows.Count; p++)
                                                {
                                                    string reqst = myReq.Substring(myReq.IndexOf("<反代段>") + 6, myReq.LastIndexOf(">") - myReq.IndexOf("<反代段>") - 6);
                                                    string txt_FieldExp = collectingData.Rows[p][fieldName].ToString().Trim();
                                                    // The regex split is case-insensitive. Example:
                                                    // "a;b;c" split on ";" leaves "a" in the row and
                                                    // produces copies holding "b" and "c".
                                                    string[] myreqs = System.Text.RegularExpressions.Regex.Split(txt_FieldExp, reqst,
                                                        System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                                                    for (int n = 0; n < myreqs.Length; n++)
                                                    {
                                                        if (n == 0)
                                                            collectingData.Rows[p][fieldName] = myreqs[n];
                                                        else
                                                        {
                                                            // ItemArray returns a new array, and Clone copies it
                                                            // once more before it is assigned to the new row.
                                                            // Only this variable's column is then changed.
                                                            object itemCopy = collectingData.Rows[p].ItemArray.Clone();
                                                            DataRow addRow = dt.NewRow();
                                                            addRow.ItemArray = (object[])itemCopy;
                                                            addRow[currentTask.Variable[i].vName] = myreqs[n];
                                                            dt.Rows.Add(addRow);
                                                        }
                                                    }
                                                }
                                                // Merge adds the collected copies to the table after
                                                // all original rows, so later rules see the split
                                                // rows at the end of the table.
                                                collectingData.Merge(dt);
                                                dt = null;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.分行成列) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 正则提取 replaces each cell with all matches of the rule, joined
                                    // by single spaces. Example: the pattern \d+ on "a1b22" gives
                                    // "1 22", and a cell with no match becomes empty. An empty
                                    // rule leaves every cell untouched.
                                    case (int)cGlobalParas.FieldRuleType.正则提取:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string extractRule = currentTask.Variable[i].varRule[j].FieldRule;
                                                string cellText = collectingData.Rows[p][fieldName].ToString();
                                                if (extractRule != "")
                                                {
                                                    System.Text.RegularExpressions.Regex extractRegex = new System.Text.RegularExpressions.Regex(extractRule, System.Text.RegularExpressions.RegexOptions.None);
                                                    System.Text.RegularExpressions.MatchCollection extractMatches = extractRegex.Matches(cellText);
                                                    collectingData.Rows[p][fieldName] = "";
                                                    foreach (System.Text.RegularExpressions.Match em in extractMatches)
                                                    {
                                                        collectingData.Rows[p][fieldName] = collectingData.Rows[p][fieldName] + em.Value.ToString() + " ";
                                                    }
                                                    collectingData.Rows[p][fieldName] = collectingData.Rows[p][fieldName].ToString().Trim();
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.正则提取) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // The rule is passed as the format string to string.Format
                                    // together with the parsed cell, so it must contain a {0}
                                    // placeholder. If "yyyy" appears after the first character,
                                    // the cell is parsed as a date; otherwise it is parsed as a
                                    // double. For example, "{0:yyyy-MM-dd}" formats a date, and
                                    // "{0:F2}" turns "3.14159" into "3.14" in a culture that uses
                                    // '.'.
                                    case (int)cGlobalParas.FieldRuleType.格式化输出:
                                        try
                                        {
                                            string formatString = currentTask.Variable[i].varRule[j].FieldRule;
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                try
                                                {
                                                    string cellText = collectingData.Rows[p][fieldName].ToString();
                                                    if (formatString.IndexOf("yyyy") > 0)
                                                        collectingData.Rows[p][fieldName] = string.Format(formatString, DateTime.Parse(cellText));
                                                    else
                                                        collectingData.Rows[p][fieldName] = string.Format(formatString, double.Parse(cellText));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.格式化输出) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 正则匹配 ignores the cell contents. The rule is matched against
                                    // the page address, and the whole match, or the full address
                                    // when the rule is empty, is written into every row of the
                                    // column. When nothing matches, every cell becomes an empty
                                    // string.
                                    case (int)cGlobalParas.FieldRuleType.正则匹配:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            string ZZhtml = string.Empty;
                                            if (ZZre != "")
                                            {
                                                System.Text.RegularExpressions.Match mo = System.Text.RegularExpressions.Regex.Match(address, ZZre,
                                                           System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                                                ZZhtml = mo.Groups[0].ToString();
                                            }
                                            else
                                            {
                                                ZZhtml = address;
                                            }
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = ZZhtml;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.正则匹配) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // The rule names another column, and that column's value in
                                    // the same row is appended to this cell. An unknown column
                                    // name throws, and the rule is reported as failed.
                                    case (int)cGlobalParas.FieldRuleType.追加字段:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = collectingData.Rows[p][fieldName].ToString() + collectingData.Rows[p][ZZre];
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.追加字段) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // The rule has the form "<ColA>op<ColB>", for example
                                    // "<Price>*<Qty>". The first two bracketed names are the
                                    // operands, and op is the single character right after the
                                    // first '>'. Example: with Price "2.5" and Qty "4", the cell
                                    // becomes 10.
                                    case (int)cGlobalParas.FieldRuleType.数值运算:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            // A token is an angle-bracketed run that contains none
                                            // of the characters '(', '<', '|', '>' or ')'.
                                            System.Text.RegularExpressions.Regex re1 = new System.Text.RegularExpressions.Regex(@"\<([^(\<|\>)]+)\>", System.Text.RegularExpressions.RegexOptions.None);
                                            System.Text.RegularExpressions.MatchCollection math = re1.Matches(ZZre);
                                            string ff1 = string.Empty, ff2 = string.Empty;
                                            try
                                            {
                                                // With fewer than two tokens, math[1] throws, and
                                                // the break ends this rule without touching any
                                                // cell.
                                                ff1 = math[0].Groups[1].ToString();
                                                ff2 = math[1].Groups[1].ToString();
                                            }
                                            catch { break; }
                                            string fun = ZZre.Substring(ZZre.IndexOf(">") + 1, 1);
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                try
                                                {
                                                    // An operator other than + - * / matches no case and
                                                    // leaves the cell unchanged.
                                                    switch (fun)
                                                    {
                                                        // For "+", if either cell is not a number, the two
                                                        // texts are concatenated instead; "ab" and "1" give
                                                        // "ab1". For the other operators, a parse failure
                                                        // leaves the cell as it was. Float division by zero
                                                        // produces infinity or NaN rather than an exception,
                                                        // and that value is stored.
                                                        case "+":
                                                            try
                                                            {
                                                                collectingData.Rows[p][fieldName] = float.Parse(collectingData.Rows[p][ff1].ToString()) + float.Parse(collectingData.Rows[p][ff2].ToString());
                                                            }
                                                            catch
                                                            {
                                                                collectingData.Rows[p][fieldName] = collectingData.Rows[p][ff1].ToString() + collectingData.Rows[p][ff2].ToString();
                                                            }
                                                            break;
                                                        case "-":
                                                            try
                                                            {
                                                                collectingData.Rows[p][fieldName] = float.Parse(collectingData.Rows[p][ff1].ToString()) - float.Parse(collectingData.Rows[p][ff2].ToString());
                                                            }
                                                            catch
                                                            {

                                                            }
                                                            break;
                                                        case "*":
                                                            try
                                                            {
                                                                collectingData.Rows[p][fieldName] = float.Parse(collectingData.Rows[p][ff1].ToString()) * float.Parse(collectingData.Rows[p][ff2].ToString());
                                                            }
                                                            catch
                                                            {

                                                            }
                                                            break;
                                                        case "/":
                                                            try
                                                            {
                                                                collectingData.Rows[p][fieldName] = float.Parse(collectingData.Rows[p][ff1].ToString()) / float.Parse(collectingData.Rows[p][ff2].ToString());
                                                            }
                                                            catch
                                                            {
                                                            }
                                                            break;
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.数值运算) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // The rule is an encoding name passed to Encoding.GetEncoding,
                                    // such as "utf-8". An unknown name throws, and the rule is
                                    // reported as failed.
                                    case (int)cGlobalParas.FieldRuleType.UrlDecode:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = System.Web.HttpUtility.UrlDecode(collectingData.Rows[p][fieldName].ToString(), System.Text.Encoding.GetEncoding(ZZre));
                                            }

                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.UrlDecode) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // UrlEncode with the named encoding turns "a b" into "a+b";
                                    // the UrlDecode case above reverses this.
                                    case (int)cGlobalParas.FieldRuleType.UrlEncode:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = System.Web.HttpUtility.UrlEncode(collectingData.Rows[p][fieldName].ToString(), System.Text.Encoding.GetEncoding(ZZre));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.UrlEncode) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Every cell of the column is overwritten with the rule text.
                                    case (int)cGlobalParas.FieldRuleType.修改为此值:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = ZZre;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.修改为此值) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // SynonymsReplace receives the cell text and the rule. One
                                    // cArticleDeal, built from workPath, serves all rows, and a
                                    // row that throws keeps its old value.
                                    case (int)cGlobalParas.FieldRuleType.内容过滤:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            SoukeyCommon.Tool.cArticleDeal art = new SoukeyCommon.Tool.cArticleDeal(workPath);
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                try
                                                {
                                                    collectingData.Rows[p][fieldName] = art.SynonymsReplace(collectingData.Rows[p][fieldName].ToString(), ZZre);
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            art = null;
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.内容过滤) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // The rule is parsed as an integer for MergeParagraphs on
                                    // every row. A parse failure is swallowed row by row, which
                                    // leaves every cell unchanged.
                                    case (int)cGlobalParas.FieldRuleType.合成段落:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            SoukeyCommon.Tool.cArticleDeal art = new SoukeyCommon.Tool.cArticleDeal(workPath);
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                try
                                                {
                                                    collectingData.Rows[p][fieldName] = art.MergeParagraphs(collectingData.Rows[p][fieldName].ToString(), int.Parse(ZZre));
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            art = null;
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.合成段落) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Each cell is replaced with the result of ToPinYin on its
                                    // text.
                                    case (int)cGlobalParas.FieldRuleType.拼音转换:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = SoukeyCommon.cTool.ToPinYin(collectingData.Rows[p][fieldName].ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.拼音转换) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // A non-empty plugin rule hands the whole table to
                                    // CallDealData and carries on with the table it returns. Later
                                    // rules, the download stage and the caller all see that
                                    // returned table, and later rules still look up columns by
                                    // name, so the returned table must keep those columns.
                                    case (int)cGlobalParas.FieldRuleType.插件处理:
                                        try
                                        {
                                            Soukey.Plugin.cRunPlugin rPlugin = new Soukey.Plugin.cRunPlugin();
                                            if (currentTask.Variable[i].varRule[j].FieldRule != "")
                                            {
                                                collectingData = rPlugin.CallDealData(collectingData, currentTask.Variable[i].varRule[j].FieldRule);
                                            }
                                            rPlugin = null;
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.插件处理) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // ReplaceDict receives the rule first and the cell text
                                    // second, and its result replaces the cell.
                                    case (int)cGlobalParas.FieldRuleType.数据过滤:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = SoukeyCommon.cTool.ReplaceDict(ZZre, collectingData.Rows[p][fieldName].ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.数据过滤) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Each cell is decoded from Base64 to bytes, then read as text
                                    // in the encoding named by the rule. An empty cell decodes to
                                    // an empty string. A cell that is not valid Base64 throws and
                                    // ends the rule, leaving the rows already processed in decoded
                                    // form.
                                    case (int)cGlobalParas.FieldRuleType.BASE64解码:

                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = System.Text.Encoding.GetEncoding(ZZre).GetString(Convert.FromBase64String(collectingData.Rows[p][fieldName].ToString()));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.BASE64解码) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // 数值筛选 keeps rows by comparing the cell, parsed as a float,
                                    // with the first number found in the rule; the rule's first
                                    // character picks the test. Example: ">100" keeps cells above
                                    // 100 and deletes the rest, "<" keeps smaller values and "="
                                    // keeps equal ones. An empty rule makes Substring throw, and
                                    // the rule is reported as failed.
                                    case (int)cGlobalParas.FieldRuleType.数值筛选:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;
                                            string compareOp = ZZre.Substring(0, 1);
                                            System.Text.RegularExpressions.Regex numberRegex = new System.Text.RegularExpressions.Regex(@"[\d\.]+", System.Text.RegularExpressions.RegexOptions.None);
                                            System.Text.RegularExpressions.MatchCollection numberMatches = numberRegex.Matches(ZZre);
                                            float limit = 0f;
                                            try
                                            {
                                                // A rule with no digits leaves numberMatches empty,
                                                // so indexing it throws and the break ends the rule
                                                // without removing anything.
                                                limit = float.Parse(numberMatches[0].Value.ToString());
                                            }
                                            catch { break; }
                                            if (numberMatches.Count > 0)
                                            {
                                                for (int p = 0; p < collectingData.Rows.Count; p++)
                                                {
                                                    // A cell that does not parse as a float is kept,
                                                    // because this catch skips the comparison for that
                                                    // row.
                                                    try
                                                    {
                                                        switch (compareOp)
                                                        {
                                                            case ">":
                                                                if (float.Parse(collectingData.Rows[p][fieldName].ToString()) <= limit)
                                                                {
                                                                    collectingData.Rows.Remove(collectingData.Rows[p]);
                                                                    p--;
                                                                }
                                                                break;
                                                            case "<":
                                                                if (float.Parse(collectingData.Rows[p][fieldName].ToString()) >= limit)
                                                                {
                                                                    collectingData.Rows.Remove(collectingData.Rows[p]);
                                                                    p--;
                                                                }
                                                                break;
                                                            case "=":
                                                                if (float.Parse(collectingData.Rows[p][fieldName].ToString()) != limit)
                                                                {
                                                                    collectingData.Rows.Remove(collectingData.Rows[p]);
                                                                    p--;
                                                                }
                                                                break;
                                                        }
                                                    }
                                                    catch
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.数值筛选) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Each trimmed cell is replaced with the output of
                                    // getTxtAndImage.
                                    case (int)cGlobalParas.FieldRuleType.GatherTextImage:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string orginFontString = collectingData.Rows[p][fieldName].ToString().Trim();
                                                collectingData.Rows[p][fieldName] = SoukeyCommon.cTool.getTxtAndImage(orginFontString);
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.GatherTextImage) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Each trimmed cell is passed to ConvertToAbsoluteUrls
                                    // together with the page address as a Uri. new Uri throws
                                    // UriFormatException when the address is not absolute, which
                                    // fails the whole rule.
                                    case (int)cGlobalParas.FieldRuleType.转换绝对地址:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string orginFontString = collectingData.Rows[p][fieldName].ToString().Trim();
                                                orginFontString = SoukeyCommon.cTool.ConvertToAbsoluteUrls(orginFontString, new Uri(address));
                                                collectingData.Rows[p][fieldName] = orginFontString;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.转换绝对地址) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Each trimmed cell is replaced with the output of HtmlFormat.
                                    case (int)cGlobalParas.FieldRuleType.HTML格式化:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                string orginFontString = collectingData.Rows[p][fieldName].ToString().Trim();
                                                orginFontString = Soukey.HtmlAgilityPack.HtmlHelper.HtmlFormat(orginFontString);
                                                collectingData.Rows[p][fieldName] = orginFontString;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.HTML格式化) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // The text is encoded to bytes with the encoding named by the
                                    // rule, then to Base64; "hi" in "utf-8" gives "aGk=".
                                    case (int)cGlobalParas.FieldRuleType.BASE64编码:
                                        try
                                        {
                                            string ZZre = currentTask.Variable[i].varRule[j].FieldRule;

                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = Convert.ToBase64String(System.Text.Encoding.GetEncoding(ZZre).GetBytes(collectingData.Rows[p][fieldName].ToString()));
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.BASE64编码) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                    // Each cell is replaced with the output of ConvertDateTime.
                                    case (int)cGlobalParas.FieldRuleType.数据类型转换:
                                        try
                                        {
                                            for (int p = 0; p < collectingData.Rows.Count; p++)
                                            {
                                                collectingData.Rows[p][fieldName] = SoukeyCommon.cTool.ConvertDateTime(collectingData.Rows[p][fieldName].ToString());
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            throw new SoukeyCommon.SoukeyException("执行[" + SoukeyResource.cGlobalParas.ConvertName(cGlobalParas.FieldRuleType.数据类型转换) + "]时出错！" + ex.Message);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            // The download stage runs after all variable rules, so it sees the rewritten cells and
            // the final set of rows. Every non-empty cell of a DownLoad column is fetched into the
            // task's save path, one request per row, using the browser's current cookie.
            if (isGetXpath)
            {
                for (i = 0; i < gData.gDataRules.Count; i++)
                {
                    if (gData.gDataRules[i].dType == cGlobal.GatherDataType.DownLoad)
                    {
                        for (int p = 0; p < collectingData.Rows.Count; p++)
                        {
                            string uri = collectingData.Rows[p][gData.gDataRules[i].ruleName].ToString();
                            if (uri == "")
                                continue;   //该行没有下载地址

                            string fileName = string.Empty;
                            string savePath = currentTask.SavePath;

                            // A file name given with "&match=" takes priority, and the last such
                            // segment supplies it, up to the next '&'. Without one, the name is
                            // the text after the last '/', or the whole address if it contains no
                            // '/'. Examples: "img/c.jpg" gives "c.jpg", and
                            // "get?id=1&match=pic.png" gives "pic.png".
                            System.Text.RegularExpressions.Regex r1 = new System.Text.RegularExpressions.Regex(@"&match=[^\&]+", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
                            System.Text.RegularExpressions.MatchCollection mc1 = r1.Matches(uri);
                            if (mc1.Count == 0)
                            {
                                fileName = uri.Substring(uri.LastIndexOf('/') + 1);
                            }
                            else
                            {
                                fileName = mc1[mc1.Count - 1].ToString();
                            }
                            // Strips the "&match=" prefix left on the segment; the second
                            // alternative also removes the one character in front of an inner
                            // "&match=".
                            fileName = System.Text.RegularExpressions.Regex.Replace(fileName, "(^&match=)|([^^]&match=)", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                            // Parent-directory segments are removed before the name is joined to
                            // the save path with a backslash.
                            fileName = RemoveParentDirectorySegments(fileName);
                            fileName = savePath + "\\" + fileName;
                            // ConvertJsonUrl runs first, and then "&match=" is written as
                            // "&amp;match=" in the address passed to DownloadFile.
                            uri = SoukeyCommon.cTool.ConvertJsonUrl(uri);
                            uri = uri.Replace("&match=", "&amp;match=");
                            // A new cGatherWeb is created for each row. DownloadFile receives the
                            // address, the page address, the target path, the 追加 handling type and
                            // the cookie.
                            Soukey.Gather.cGatherWeb cDC = new Soukey.Gather.cGatherWeb(workPath);
                            string dhcookie = browser.Document.Cookie;
                            fileName = cDC.DownloadFile(uri, address, fileName, cGlobalParas.DownloadFileDealType.追加, dhcookie, "", false, "", null);
                        }
                    }
                }
            }
            // Link columns are handled as a whole: DownloadMatchedFiles receives the page address,
            // the save path, the finished table, the cookie, false and the step.
            if (ReservePath)
            {
                DownloadMatchedFiles(address, currentTask.SavePath, collectingData, browser.Document.Cookie, false, gData);
            }
            // The returned table may be the plugin's replacement, and it includes any rows added
            // by splitting or by the regex pass.
            return collectingData;
        }

        /// <summary>
        /// Removes every path segment that consists only of dots and spaces and contains "..",
        /// where a segment is bounded by the string ends or by '/' or '\'. Names such as "a..b" or
        /// a lone "." are left alone.
        /// </summary>
        private static string RemoveParentDirectorySegments(string name)
        {
            // The lookarounds keep the separators out of each match, so they remain: "a/../b.txt"
            // becomes "a//b.txt", and "../x" becomes "/x".
            return System.Text.RegularExpressions.Regex.Replace(name, @"(?<=^|[\\/])[. ]*\.\.[. ]*(?=[\\/]|$)", "");
        }
	}
}

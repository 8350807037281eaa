/*
 * Combines tabular results gathered from web pages into the control's shared resultData set.
 * CollectStepData walks the URL list from a previous step, loads any page whose document is not
 * yet stored, extracts rows for the step and for each of its numbered sub-steps, and joins them
 * side by side with JoinTables before merging them into a table named after the step index.
 * MergeTablesByKey performs a lookup-style join on one key column, and MergePendingTables folds
 * the second table of resultData into the first. The isCollecting flag is read between URLs and
 * between sub-steps so a stop request ends the loops early.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace pelriVanEngine.Control
{
    public partial class conBrowser : UserControl
    {
        /// <summary>
        /// Places the columns of e beside those of d. A null or empty side returns the other table
        /// itself, so when both are empty e is returned. Equal row counts pair rows by position;
        /// for example two rows with columns A,B and two rows with column C give two rows with
        /// A,B,C.
        /// </summary>
        private DataTable JoinTables(DataTable d, DataTable e)
        {
            DataTable dt = new DataTable();
            if (d == null || d.Rows.Count == 0)
            {
                return e;
            }
            else if (e == null || e.Rows.Count == 0)
            {
                return d;
            }
            if (d.Rows.Count == e.Rows.Count)
            {
                for (int i = 0; i < d.Columns.Count; i++)
                {
                    // Columns are added by name only, so every column of the result is a string
                    // column.
                    dt.Columns.Add(d.Columns[i].ColumnName);
                }
                for (int i = 0; i < e.Columns.Count; i++)
                {
                    dt.Columns.Add(e.Columns[i].ColumnName);
                }
                for (int i = 0; i < d.Rows.Count; i++)
                {
                    DataRow dr = dt.NewRow();
                    for (int j = 0; j < d.Columns.Count; j++)
                    {
                        dr[d.Columns[j].ColumnName] = d.Rows[i][d.Columns[j].ColumnName];
                    }
                    for (int j = 0; j < e.Columns.Count; j++)
                    {
                        dr[e.Columns[j].ColumnName] = e.Rows[i][e.Columns[j].ColumnName];
                    }
                    dt.Rows.Add(dr);
                }
            }
            else if (d.Rows.Count != e.Rows.Count)
            {
                // With different row counts, each row of d is combined with e by BuildMergedTable
                // and the pieces are merged into dt, whose columns then come from those merged
                // tables.
                for (int i = 0; i < d.Rows.Count; i++)
                {
                    dt.Merge(BuildMergedTable(d.Rows[i], e));
                }
            }
            return dt;
        }

        /// <summary>
        /// Joins e onto d by the key column: every row of d is kept in order, and e supplies only
        /// its non-key columns. A column name already present in d is not added again, and its
        /// value is overwritten by e's value wherever a match exists.
        /// </summary>
        private DataTable MergeTablesByKey(DataTable d, DataTable e, string key)
        {
            DataTable nd = new DataTable();
            for (int i = 0; i < d.Columns.Count; i++)
            {
                nd.Columns.Add(d.Columns[i].ColumnName);
            }
            for (int i = 0; i < e.Columns.Count; i++)
            {
                if (!nd.Columns.Contains(e.Columns[i].ColumnName))
                {
                    if(e.Columns[i].ColumnName!=key)
                        nd.Columns.Add(e.Columns[i].ColumnName);
                }
            }
            for (int i = 0; i < d.Rows.Count; i++)
            {
                DataRow dr = nd.NewRow();
                for (int j = 0; j < d.Columns.Count; j++)
                {
                    dr[d.Columns[j].ColumnName] = d.Rows[i][d.Columns[j].ColumnName];
                }
                nd.Rows.Add(dr);
            }
            for (int i = 0; i < nd.Rows.Count; i++)
            {
                // The key must be a column of d, since it is read from the rows copied from d.
                string index=nd.Rows[i][key].ToString();
                // Single quotes are doubled so the value stays inside the filter's string literal.
                // When several rows of e match, only the first is used, and rows of d without a
                // match keep empty values in e's columns.
                DataRow[] drs = e.Select(key + "='" + index.Replace("'", "''") + "'");
                if (drs.Length > 0)
                {
                    for (int j = 0; j < e.Columns.Count; j++)
                    {
                        if(e.Columns[j].ColumnName!=key)
                            nd.Rows[i][e.Columns[j].ColumnName] = drs[0][e.Columns[j].ColumnName];
                    }
                }
            }
            return nd;
        }

        /// <summary>
        /// Appends the rows of the second table to the first and empties the second while keeping
        /// it in the set; nothing happens when there is no second table or it has no rows.
        /// </summary>
        private void MergePendingTables()
        {
            if (resultData.Tables.Count > 1 && resultData.Tables[1] != null && resultData.Tables[1].Rows.Count > 0)
            {
                resultData.Tables[0].Merge(resultData.Tables[1]);
                resultData.Tables[1].Clear();
            }
        }

        /// <summary>
        /// stepPara must be a cStepGetData and inputPara a cStepGetUrlsOutput, otherwise the casts
        /// throw.
        /// </summary>
        private void CollectStepData(object inputPara, object stepPara, float stepIndex)
        {
            lordaRen.Task.cStepGetData s = (lordaRen.Task.cStepGetData)stepPara;
            // The table is named from stepIndex, so 3 gives "3", and that name is the key used to
            // find it in resultData below.
            DataTable tb = new DataTable(stepIndex.ToString());
            lordaRen.Task.cStepGetUrlsOutput urls = (lordaRen.Task.cStepGetUrlsOutput)inputPara;
            for (int f = 0; f < urls.urls.Count; f++)
            {
                if (!isCollecting)
                {
                    break;
                }
                // A page is fetched only when no document is stored. The loaded document is saved
                // back on the URL entry, so sub-steps and later steps given the same list reuse
                // it.
                if (urls.urls[f].htmlDoc == null)
                {
                    if (logHandler != null)
                    {
                        logHandler(this, new cExportLogEventArgs(
                            SoukeyResource.cGlobalParas.LogType.Info, "GetUrl方式获取数据步骤读取URL：" + urls.urls[f].url));
                    }
                    GoUrl(urls.urls[f].url, urls.urls[f].OverFlag);
                    urls.urls[f].htmlDoc = GetDocument();
                }
                DataTable t1 = new DataTable();
                try
                {
                    // If extraction fails, the error is logged and t1 stays empty, so this URL
                    // contributes only its sub-step data, if any.
                    t1 = ExtractDataTable(urls.urls[f].url, urls.urls[f].htmlDoc, s);
                }
                catch (Exception ex)
                {
                    if (logHandler != null)
                    {
                        logHandler(this, new cExportLogEventArgs(
                            SoukeyResource.cGlobalParas.LogType.Error, "读取URL数据【" + urls.urls[f].url + "】采集出错，错误为：" + ex.Message
                            ));
                    }
                }
                // se accumulates the sub-step tables for this URL, each one joined beside the
                // columns gathered so far.
                DataTable se = new DataTable();
                for (int j = 0; j < currentTask.steps.Count; j++)
                {
                    if (!isCollecting)
                    {
                        break;
                    }
                    string index = currentTask.steps[j].StepIndex.ToString();
                    // Only indexes of the form "n.m" are sub-steps. A sub-step belongs to this
                    // step when its part before the dot equals stepIndex, e.g. "3.2" with stepIndex = 3.
                    if (System.Text.RegularExpressions.Regex.IsMatch(index, @"^\s*[0-9]+\.[0-9]+\s*$"))
                    {
                        string si = index.Substring(0, index.IndexOf("."));
                        if (int.Parse(si) == stepIndex)
                        {
                            lordaRen.Task.cStepGetData step = (lordaRen.Task.cStepGetData)currentTask.steps[j].Step;
                            DataTable t2 = ExtractDataTable(urls.urls[f].url, urls.urls[f].htmlDoc, step);
                            se = JoinTables(se, t2);

                        }
                    }
                }
                if (se != null && se.Rows.Count > 0)
                {
                    tb.Merge(JoinTables(t1, se));
                }
                else
                {
                    tb.Merge(t1);
                }
            }
            if (logHandler != null)
            {
                logHandler(this, new cExportLogEventArgs(SoukeyResource.cGlobalParas.LogType.Info,
                    "2.2、GetUrl方式获取数据步骤:读取数据" + tb.Rows.Count + "条。"));
            }
            // Repeated calls with the same step index append to the existing table instead of
            // adding a second table with the same name.
            if (resultData.Tables.Contains(stepIndex.ToString()))
            {
                resultData.Tables[stepIndex.ToString()].Merge(tb);
            }
            else
            {
                resultData.Tables.Add(tb);
            }
            // The same URL list, now holding the loaded documents, is handed on as this step's
            // output.
            s.OutputPara = inputPara;
        }
    }
}

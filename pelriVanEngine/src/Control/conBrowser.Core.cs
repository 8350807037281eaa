/*
 * Hosts a Gecko browser and runs a task on the UI thread. RunTask loads the task from the work
 * directory, sorts its steps and has ExecuteStepRange walk the whole-numbered steps, feeding each
 * step's OutputPara into the next step's InputPara. RunStep dispatches on the step type. Page
 * loads and waits pump the message loop with Application.DoEvents so the browser keeps working.
 * isCollecting is the shared stop flag: StopTask clears it, and the step loop and the waits check
 * it. Collected tables accumulate in resultData, which DataReady hands out after each GetData step
 * and at the end of the run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Gecko;
using lordaRen;
using lordaRen.Task;
using SoukeyResource;

namespace pelriVanEngine.Control
{
    /// <summary>
    /// 浏览器、运行状态与任务的执行：按步骤序号依次执行任务的步骤
    /// </summary>
    public partial class conBrowser : UserControl
    {
        private const int BufferSize = 8192;
        /// <summary>
        /// Guards adding and removing handlers of FileDownloaded.
        /// </summary>
        private readonly object eventLock = new object();

        private Gecko.GeckoWebBrowser browser;
        private cTask currentTask;
        /// <summary>工作目录</summary>
        private string workPath;
        private DataSet resultData = new DataSet();
        /// <summary>
        /// Set by RunTask and cleared by StopTask or when the run ends; RunTask reads it to tell a
        /// stop from a completion.
        /// </summary>
        private bool isCollecting;
        private bool isBusy;
        private int startStep;
        private int endStep;
        private int opStep;
        private int pageDepth = 1;
        private cGlobal.LoopType loopMode;

        /// <summary>
        /// Each of these is raised only after a null check, so a run with no subscribers does
        /// nothing extra.
        /// </summary>
        private EventHandler<cExportLogEventArgs> logHandler;
        private EventHandler<cTaskEventArgs> TaskStarted;
        private EventHandler<cTaskEventArgs> TaskStopped;
        private EventHandler<cTaskEventArgs> TaskCompleted;
        private EventHandler<cTaskRunStateArgs> RunStateChanged;
        private EventHandler<Gecko.LauncherDialogEvent> DownloadRequested;
        private EventHandler<GDataArgs> DataReady;
        private EventHandler<cDownloadFileArgs> FileDownloaded;

        public conBrowser()
        {
            browser = new Gecko.GeckoWebBrowser();
            browser.Dock = DockStyle.Fill;
            Controls.Add(browser);
        }

        /// <summary>采集到的数据，Tables[0]为结果</summary>
        public DataSet ResultData
        {
            get { return resultData; }
        }

        public event EventHandler<cDownloadFileArgs> FileDownloadedEvent
        {
            add { lock (eventLock) { FileDownloaded += value; } }
            remove { lock (eventLock) { FileDownloaded -= value; } }
        }

        /// <summary>
        /// 从工作目录读取任务并依次执行全部步骤
        /// </summary>
        public void RunTask(string workPath, string taskName)
        {
            this.workPath = workPath;
            // A fresh DataSet for each run, so tables from an earlier run are not mixed in;
            // ResultData returns whichever set is current.
            resultData = new DataSet();
            isCollecting = true;
            if (TaskStarted != null) TaskStarted(this, new cTaskEventArgs(taskName, false));
            bool ok = true;
            try
            {
                currentTask = new cTask(workPath, taskName);
                // ExecuteStepRange depends on this order by StepIndex, because it stops at the
                // first step past toStep.
                currentTask.steps.Sort();
                // The full int range selects every main step.
                ok = ExecuteStepRange(int.MinValue, int.MaxValue, true, 0, 0);
            }
            catch (Exception ex)
            {
                ok = false;
                if (logHandler != null) logHandler(this, new cExportLogEventArgs(cGlobalParas.LogType.Error, ex.Message));
            }
            // The flag is read before it is reset: if it was cleared during the run, StopTask was
            // called, and the run counts as stopped rather than completed.
            bool stopped = !isCollecting;
            isCollecting = false;
            // Raised even after an exception or a stop, so partial results are handed out as well.
            if (DataReady != null) DataReady(this, new GDataArgs(resultData));
            if (stopped)
            {
                if (TaskStopped != null) TaskStopped(this, new cTaskEventArgs(taskName, true));
            }
            else if (TaskCompleted != null)
                TaskCompleted(this, new cTaskEventArgs(taskName, !ok));
        }

        /// <summary>
        /// 停止采集：正在执行的步骤结束后不再执行后面的步骤
        /// </summary>
        public void StopTask()
        {
            isCollecting = false;
        }

        /// <summary>
        /// 执行序号在fromStep到toStep之间的主步骤（子步骤n.m随其主步骤执行），前一步骤的输出作为后一步骤的输入
        /// </summary>
        private bool ExecuteStepRange(int fromStep, int toStep, bool flag, int opStep, int currPage)
        {
            bool result = true;
            object input = null;
            foreach (cStep step in currentTask.steps)
            {
                if (!isCollecting)
                    return false;
                // Skips sub-steps: for StepIndex 2.1, (int)2.1 is 2, which differs from 2.1.
                if (step.StepIndex != (int)step.StepIndex)
                    continue;
                cBaseStep s = (cBaseStep)step.Step;
                // Steps before the range are not run, but their last output is carried forward so
                // the first step in the range receives its predecessor's output.
                if (step.StepIndex < fromStep)
                {
                    input = s.OutputPara;
                    continue;
                }
                if (step.StepIndex > toStep)
                    break;
                s.InputPara = input;
                if (RunStateChanged != null) RunStateChanged(this, new cTaskRunStateArgs(step.StepIndex + ":" + step.StepName));
                if (logHandler != null) logHandler(this, new cExportLogEventArgs(cGlobalParas.LogType.Info, "执行步骤" + step.StepIndex + "：" + step.StepName));
                // RunStep is evaluated before result, so every step runs even after an earlier one
                // returned false; any false makes the whole range false.
                result = RunStep(step, input, currPage) && result;
                input = s.OutputPara;
            }
            return result;
        }

        private bool RunStep(cStep step, object input, int currPage)
        {
            switch (step.StepType)
            {
                case cGlobal.Step.OpenUrl:
                    cStepOpenUrl open = (cStepOpenUrl)step.Step;
                    // The end flag is passed only for FlagCheck; otherwise GoUrl waits just for
                    // the load.
                    GoUrl(open.Url, open.OverType == cGlobal.PageOverType.FlagCheck ? open.OverFlag : string.Empty);
                    open.OutputPara = CurrentPage();
                    break;
                case cGlobal.Step.GetUrls:
                    cStepGetUrls getUrls = (cStepGetUrls)step.Step;
                    cStepGetUrlsOutput pages = input as cStepGetUrlsOutput;
                    // With no list of pages from the previous step, the current browser page is
                    // parsed.
                    if (pages == null)
                        pages = CurrentPage();
                    cStepGetUrlsOutput found = new cStepGetUrlsOutput();
                    string param = getUrls.UrlRule;
                    // param takes the form cParse.GetUrls expects for each type: Custom joins the
                    // list with "@", Rule joins the four rule parts with newlines, and the other
                    // types use UrlRule.
                    if (getUrls.gUrlType == cGlobal.GetUrlType.Custom)
                        param = string.Join("@", getUrls.UrlList.ToArray());
                    else if (getUrls.gUrlType == cGlobal.GetUrlType.Rule)
                        param = getUrls.IncludeUrl + "\n" + getUrls.GetUrlStart + "\n" + getUrls.GetUrlEnd + "\n" + getUrls.GetUrlRegex;
                    foreach (cStepGetUrlsPara page in pages.urls)
                    {
                        // Pages carried without a document are parsed against the browser's
                        // current document.
                        string[] urls = ParseUrls(page.url, page.htmlDoc == null ? GetDocument() : page.htmlDoc, getUrls.gUrlType, param, currPage);
                        foreach (string u in urls)
                        {
                            cStepGetUrlsPara para = new cStepGetUrlsPara();
                            para.url = u;
                            para.OverFlag = getUrls.OverType == cGlobal.PageOverType.FlagCheck ? getUrls.OverFlag : string.Empty;
                            found.urls.Add(para);
                        }
                    }
                    getUrls.OutputPara = found;
                    break;
                case cGlobal.Step.Login:
                    RunLoginStep(input, step.Step);
                    break;
                case cGlobal.Step.GetData:
                    cStepGetUrlsOutput dataPages = input as cStepGetUrlsOutput;
                    // Falls back to the current page when the input is not a page list.
                    CollectStepData(dataPages == null ? CurrentPage() : dataPages, step.Step, step.StepIndex);
                    if (DataReady != null) DataReady(this, new GDataArgs(resultData));
                    break;
                case cGlobal.Step.ElementOP:
                    return RunStepOp(input, step.Step, currPage);
                case cGlobal.Step.JumpStep:
                    ProcessJump(step.Step);
                    break;
                case cGlobal.Step.SaveDB:
                    // Exports only when some table exists; in every case the input passes through
                    // as the output.
                    if (resultData.Tables.Count > 0)
                        ExportData(input, step.Step);
                    ((cBaseStep)step.Step).OutputPara = input;
                    break;
                case cGlobal.Step.Pause:
                    PauseStep(input, step.Step);
                    break;
                case cGlobal.Step.ClearCookie:
                    ClearCookies();
                    ((cBaseStep)step.Step).OutputPara = input;
                    break;
                case cGlobal.Step.PageScroll:
                    // 浏览器一次显示整个页面，滚动只等待其设置的次数与间隔
                    cStepPageScroll scroll = (cStepPageScroll)step.Step;
                    // 20 iterations of 50 ms make one second per unit. For example, count 3 and
                    // interval 2 give 120 iterations, about 6 s; StopTask ends the wait early.
                    for (int i = 0; i < scroll.pScrollCount * scroll.pScrollInterval * 20 && isCollecting; i++)
                    {
                        Thread.Sleep(50);
                        Application.DoEvents();
                    }
                    scroll.OutputPara = input;
                    break;
                case cGlobal.Step.MergeData:
                    MergeData((cStepMergeData)step.Step);
                    ((cBaseStep)step.Step).OutputPara = input;
                    break;
            }
            return true;
        }

        /// <summary>
        /// 合并数据：默认合并待处理数据，按主键或逐行合并Data1与Data2两个步骤的数据，结果作为Tables[0]
        /// </summary>
        private void MergeData(cStepMergeData m)
        {
            if (m.MergeDataType == cGlobal.MergeType.Default)
            {
                // Default merges the pending tables and ignores Data1, Data2 and PK.
                MergePendingTables();
                return;
            }
            // Tables are looked up by step number as a float string, so Data1 of 3 becomes the
            // name "3".
            DataTable d1 = resultData.Tables[((float)m.Data1).ToString()];
            DataTable d2 = resultData.Tables[((float)m.Data2).ToString()];
            DataTable merged = m.MergeDataType == cGlobal.MergeType.ByPK ? MergeTablesByKey(d1, d2, m.PK) : JoinTables(d1, d2);
            DataTable first = resultData.Tables[0];
            // Tables[0] is emptied and then receives the merged rows, with any new columns added
            // to its schema.
            first.Clear();
            first.Merge(merged, false, MissingSchemaAction.Add);
        }

        private cStepGetUrlsOutput CurrentPage()
        {
            cStepGetUrlsOutput o = new cStepGetUrlsOutput();
            cStepGetUrlsPara page = new cStepGetUrlsPara();
            page.url = GetUrl();
            page.htmlDoc = GetDocument();
            o.urls.Add(page);
            return o;
        }

        /// <summary>
        /// 打开网页并等待载入完成；有结束标记时等待标记出现在页面中（最多约10秒）
        /// </summary>
        private void GoUrl(string url, string overFlag)
        {
            browser.Navigate(url);
            // The load wait has no timeout; it spins until the browser reports the document
            // complete.
            while (!GetDocumentCompletedState())
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
            // 200 iterations of 50 ms give the limit. The loop ends as soon as the flag text
            // appears in the body's HTML and is skipped when the flag is empty.
            for (int i = 0; !string.IsNullOrEmpty(overFlag) && i < 200 && !GetDocument().Body.OuterHtml.Contains(overFlag); i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }

        private GeckoDocument GetDocument()
        {
            return browser.Document;
        }

        private string GetUrl()
        {
            // Returns an empty string before anything has loaded.
            return browser.Url == null ? "" : browser.Url.ToString();
        }

        private bool GetDocumentCompletedState()
        {
            return browser.isDocumentCompleted;
        }

        /// <summary>
        /// 将一行数据与另一个表的每一行合成新表
        /// </summary>
        private DataTable BuildMergedTable(DataRow row, DataTable table)
        {
            // Columns from the row's table come first, then those of table; a column name present
            // in both makes Columns.Add throw DuplicateNameException.
            DataTable dt = new DataTable();
            foreach (DataColumn c in row.Table.Columns)
                dt.Columns.Add(c.ColumnName);
            foreach (DataColumn c in table.Columns)
                dt.Columns.Add(c.ColumnName);
            // One output row for each row of table, each repeating the single row's values; an
            // empty table gives an empty result with columns only.
            foreach (DataRow r in table.Rows)
            {
                DataRow dr = dt.NewRow();
                foreach (DataColumn c in row.Table.Columns)
                    dr[c.ColumnName] = row[c];
                foreach (DataColumn c in table.Columns)
                    dr[c.ColumnName] = r[c];
                dt.Rows.Add(dr);
            }
            return dt;
        }
    }
}

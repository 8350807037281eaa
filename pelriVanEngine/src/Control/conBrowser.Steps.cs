/*
 * Runs the single steps of a browser-driven gathering task: clicking, filling fields, choosing
 * list options, logging in, pausing, reading data by XPath and saving it. RunStepOp, RunLoginStep
 * and PauseStep take the previous step's output as InputPara, cast their own step object and write
 * a result to its OutputPara, so steps chain through URL lists that carry loaded documents.
 * Element lookups share one wait pattern: about a second of short sleeps with the message loop
 * pumped, up to three retries, then a SoukeyException. State shared across the methods includes
 * the browser document from GetDocument, the variables of currentTask, the logHandler callback and
 * resultData.Tables[0], which GetXPathData-style extraction fills and FillInputs and ExportData
 * read.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Web;

using Gecko;
using Gecko.DOM;

using SoukeyCommon;
using SoukeyResource;
using Soukey.publish;
using Soukey.Gather;
using Soukey.Task;

using lordaRen;
using lordaRen.Task;

using LogType = SoukeyResource.cGlobalParas.LogType;
using HtmlNodeTextType = SoukeyResource.cGlobalParas.HtmlNodeTextType;


namespace pelriVanEngine.Control
{
    public partial class conBrowser : UserControl
    {
        #region 方法
        //执行任务步骤
        private Boolean RunStepOp(Object InputPara, Object oStepPara, int loopIndex)
        {
            // Starts true so that Click and Select, which never change it, report success; only an
            // Input fill can turn it false.
            Boolean bResult = true;

            cStepOpElem oPara = (cStepOpElem)oStepPara;
            // Stays null unless a Click runs, so after an Input or Select step OutputPara is set
            // to null rather than to the incoming URL list.
            cStepGetUrlsOutput oOutPut = null;

            if (InputPara != null)
            {
                // With input, Input and Select work on each URL's already loaded htmlDoc, while
                // Click is given the URL string and iframe setting and collects new URLs from it.
                cStepGetUrlsOutput oInput = (cStepGetUrlsOutput)InputPara;
                // Every URL from the previous step is handled with the same operation. oOutPut
                // gathers every click's URLs, and bResult is false when any fill returned false.
                for (int i = 0; i < oInput.urls.Count; i++)
                {
                    switch (oPara.opType)
                    {
                        case cGlobal.ElemOpType.Click:
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General , "链接单击操作....")); }
                            // The first click's result object becomes the output and later clicks
                            // append their URLs to its list, so that first object is changed in
                            // place.
                            cStepGetUrlsOutput clicked = ClickAndCollectUrls(oInput.urls[i].url, oPara.elemXPath, oPara.elemIframe);
                            if (oOutPut == null)
                                oOutPut = clicked;
                            else
                                oOutPut.urls.AddRange(clicked.urls);
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "链接单击操作完成！")); }
                            break;
                        case cGlobal.ElemOpType.Input:
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "文本框操作....")); }
                            // FillInputs sits before the && so every document is filled even after
                            // bResult has become false.
                            bResult = FillInputs(oInput.urls[i].htmlDoc, oPara.InputElem, loopIndex) && bResult;
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "文本框操作完成！")); }
                            break;
                        case cGlobal.ElemOpType.Select:
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "下拉框操作....")); }
                            // A missing select element surfaces as a SoukeyException thrown from
                            // SelectOption, not through bResult.
                            SelectOption(oInput.urls[i].htmlDoc, oPara.elemXPath, oPara.elemValue, loopIndex);
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "下拉框操作完成！")); }
                            break;
                    }
                }
            }
            else
            {
                // Without input, every operation works on the document currently shown in the
                // browser, taken from GetDocument.
                switch (oPara.opType)
                {
                    case cGlobal.ElemOpType.Click:
                        if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "链接单击操作....")); }
                        oOutPut = ClickAndCollectUrlsInDocument(GetDocument(), oPara.elemXPath, oPara.elemIframe);
                        if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "链接单击操作完成！")); }
                        break;
                    case cGlobal.ElemOpType.Input:
                        if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "文本框操作....")); }
                        if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "正在执行……")); }
                        // Only one document is filled here, so its result replaces bResult
                        // directly.
                        bResult = FillInputs(GetDocument(), oPara.InputElem, loopIndex);
                        if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "文本框操作完成！")); }
                        break;
                    case cGlobal.ElemOpType.Select:
                        if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "下拉框操作....")); }
                        SelectOption(GetDocument(), oPara.elemXPath, oPara.elemValue, loopIndex);

                        if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "下拉框操作完成！")); }
                        break;
                }
            }

            //返回输出参数
            oPara.OutputPara = oOutPut;

            // A false result comes only from an Input fill whose Gather variable ran past the last
            // result row.
            return bResult;
        }

        private void SelectOption(GeckoDocument htmlDoc, String xPath, String sValue, int loopIndex)
        {
            // Finds the select element by XPath in htmlDoc, falls back to the current page's
            // iframes, waits and retries while it is absent, then selects the option that
            // SelectFirst returns for sValue and fires a change event by hand.
            int RetryNum = 0;

            GeckoHtmlElement elem;

            while (true)
            {
                elem = FindFirstElement(htmlDoc, xPath);

                //在当前页面的iframe中查找节点
                if (elem == null)
                {
                    // The fallback searches the iframes of GetDocument(), not of htmlDoc, and
                    // keeps the first iframe whose content document has a match.
                    if (GetDocument().GetElementsByTagName("iframe").Length > 0)
                    {
                        for (int i = 0; i < GetDocument().GetElementsByTagName("iframe").Length; i++)
                        {
                            var f = (GeckoIFrameElement)GetDocument().GetElementsByTagName("iframe")[i];
                            elem = FindFirstElement(f.ContentDocument, xPath);
                            if (elem != null)
                                break;
                        }
                    }

                }

                // With the limit of three retries, at most four lookups run, with about three
                // seconds of waiting in all, before the exception is thrown.
                if (elem == null)
                {
                    if (RetryNum < 3)
                    {
                        //没有找到节点，等待约1秒后重新获取，最多重试3次
                        for (int k = 0; k < 20; k++)
                        {
                            Thread.Sleep(50);
                            // DoEvents after each short sleep lets queued window messages run
                            // during the wait instead of blocking for a full second.
                            Application.DoEvents();
                        }
                        RetryNum = RetryNum + 1;
                        continue;
                    }
                    else
                        throw new SoukeyException("XPath中确实节点元素！");
                }

                break;
            }

            // The element found is cast to GeckoSelectElement, so the XPath has to point at a
            // select element.
            var select = (GeckoSelectElement)elem;
            // The cast to GeckoOptionElement assumes sValue matches an option. If nothing matches,
            // node is null and the cast or Index access fails.
            GeckoNode node = select.SelectFirst(sValue);
            // The option's own Index is copied to SelectedIndex, so the choice is made by its
            // position in the list.
            select.SelectedIndex = ((GeckoOptionElement) node).Index;
            select.Click();

            // Setting SelectedIndex from code does not raise the DOM change event, so one is built
            // and dispatched to let page handlers react; the two false arguments to InitEvent make
            // it neither bubble nor cancelable.
            nsAStringBase eventName = new nsAString("change");
            DomEventArgs eventArgs = browser.Document.CreateEvent("Event");
            eventArgs.DomEvent.InitEvent(eventName, false, false);
            select.GetEventTarget().DispatchEvent(eventArgs);

        }
        /// <summary>
        /// 自动登录
        /// </summary>
        private void RunLoginStep(object InputPara, Object oStepPara)
        {
            // Logs in by loading LoginUrl, filling the user and password fields of that one
            // document, optionally asking the user for a verification code, and clicking the login
            // button; the output is the URL list the click collects, or the LoginGotoUrl page when
            // one is set.
            cStepLogin oStep;
            oStep = (cStepLogin)oStepPara;
            //首先，访问登录地址
            GoUrl(oStep.LoginUrl, String.Empty);
            // d is read once after navigation and reused for both fields, the code image and the
            // button click.
            GeckoDocument d = GetDocument();

            //在页面中的登录项中输入用户名
            InputElem UserInput = new InputElem();
            // Each field goes through FillInputs as a one-item list with no iframe setting, so the
            // lookup runs in d itself.
            UserInput.xPath = oStep.xPathUser;
            UserInput.Value = oStep.UserValue;
            UserInput.inputType = cGlobal.InputValueType.Value;

            List<InputElem> InputData = new List<InputElem>();
            InputData.Add(UserInput);
            // The boolean from FillInputs is ignored here; a field that cannot be found still
            // stops the login, because FillInputs throws SoukeyException.
            FillInputs(d, InputData, -1);
            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "用户名输入完毕！")); }
            //输入口令
            UserInput = new InputElem();
            InputData = new List<InputElem>();
            UserInput.xPath = oStep.xPathPwd;
            UserInput.Value = oStep.PwdValue;
            UserInput.inputType = cGlobal.InputValueType.Value;
            InputData.Add(UserInput);
            FillInputs(d, InputData, -1);
            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "登录口令输入完毕！")); }
            //如果存在验证码，自动获取验证码
            switch (oStep.gVCodeType)
            {
                case cGlobal.GetVCodeType.Custom:
                    // The node's inner HTML is taken as the image URL and handed to the dialog
                    // together with the browser's cookie string and the XPath of the code field.
                    string CodeImgUrl = ExtractNodeText(d, oStep.xPathVCodeImg, HtmlNodeTextType.InnerHtml);
                    frmInputVCode fVCode = new frmInputVCode();
                    // RVCode is bound to GetVCode, which writes a code into the field at the given
                    // XPath of the browser's document.
                    fVCode.RVCode = new frmInputVCode.ReturnVCode(this.GetVCode);
                    fVCode.iniData(CodeImgUrl, browser.Document.Cookie.ToString(), oStep.xPathVCode);
                    // Cancelling the dialog returns before the login button is clicked, so this
                    // step leaves OutputPara as it was.
                    if (fVCode.ShowDialog() == DialogResult.Cancel)
                    {
                        fVCode.Dispose();
                        return;
                    }

                    fVCode.Dispose();
                    // The half-second pause after the dialog closes comes before the button click.
                    Thread.Sleep(500);

                    break;
                // Plugin and LoadFromDatabase take no action here, so the login goes straight on
                // to the button click.
                case cGlobal.GetVCodeType.Plugin:

                    break;
                case cGlobal.GetVCodeType.LoadFromDatabase:
                    break;
            }

            //处理完验证码，点击登录按钮
            cStepGetUrlsOutput oOutPut = ClickAndCollectUrlsInDocument(d, oStep.LoginButXPath, string.Empty);
            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "登录请求提交！")); }

            // When LoginGotoUrl is set, the click result is dropped and the output becomes a
            // single entry holding that URL and the document shown after navigating there.
            if (!string.IsNullOrEmpty(oStep.LoginGotoUrl))
            {
                GoUrl(oStep.LoginGotoUrl, String.Empty);
                oOutPut = new cStepGetUrlsOutput();
                List<cStepGetUrlsPara> urls = new List<cStepGetUrlsPara>();
                cStepGetUrlsPara item = new cStepGetUrlsPara();
                item.url = oStep.LoginGotoUrl;
                item.htmlDoc = GetDocument();
                urls.Add(item);
                oOutPut.urls = urls;
            }

            //返回输出参数
            oStep.OutputPara = oOutPut;
        }
        /// <summary>
        /// 此函数为获取验证码后的函数，处理验证码问题
        /// </summary>
        /// <param name="code">验证码</param>
        /// <param name="xPath">验证码输入框的XPath</param>
        public void GetVCode(String code,string xPath)
        {
            // Public so it can be bound to the dialog's ReturnVCode delegate; it fills one field
            // using browser.Document, the main document, with no iframe path.
            List<InputElem> InputData = new List<InputElem>();
            InputElem UserInput;
            UserInput = new InputElem();
            UserInput.xPath = xPath;
            UserInput.Value = code;
            UserInput.inputType = cGlobal.InputValueType.Value;
            InputData.Add(UserInput);
            FillInputs(browser.Document, InputData, -1);
        }

        /// <summary>
        /// 文本框输入
        /// </summary>
        private Boolean FillInputs(GeckoDocument d, List<InputElem> inputElems, int loopindex)
        {
            // RetryNum is declared outside the foreach and set back to 0 for each element, so
            // every element gets its own three retries.
            int RetryNum = 0;
            // Elements are filled in list order; a missing element that throws, or a Gather
            // variable that returns false, leaves every later element unfilled.
            foreach (InputElem input_item in inputElems)
            {
                RetryNum = 0;
                string xpath = input_item.xPath;
                String txtValue = input_item.Value;

                GeckoHtmlElement elem = null;
                while (true)
                {
                    elem = null;
                    String frameID = String.Empty;
                    // An empty iFrame or "-1" means the element is searched for directly in d.
                    if (string.IsNullOrEmpty(input_item.iFrame) || input_item.iFrame == "-1")
                    {
                        elem = FindFirstElement(d, xpath);
                    }
                    else
                    {
                        frameID = input_item.iFrame;

                        //按照“.”分隔的索引逐级进入iframe
                        String[] sFrames = frameID.Split('.');
                        // iFrame holds iframe indexes separated by dots, each counted among the
                        // iframe tags of the level above; for "0.2" the walk takes iframe 0 of the
                        // page, then iframe 2 inside it, and the XPath runs in that last frame's
                        // content document.
                        GeckoIFrameElement f = null;
                        // The walk starts from GetDocument(), not from d, so a frame path is
                        // resolved against the page currently shown.
                        GeckoDocument fd = GetDocument();
                        for (int i = 0; i < sFrames.Length; i++)
                        {
                            f = (GeckoIFrameElement)(fd).GetElementsByTagName("iframe")[int.Parse(sFrames[i])];
                            fd = f.ContentDocument;
                        }

                        elem = FindFirstElement(f.ContentDocument, xpath);
                    }
                    if (elem == null)
                    {

                        if (RetryNum < 3)
                        {
                            //没有找到节点，等待约1秒后重新获取，最多重试3次
                            for (int k = 0; k < 20; k++)
                            {
                                Thread.Sleep(50);
                                Application.DoEvents();
                            }
                            RetryNum = RetryNum + 1;
                            continue;
                        }
                        else
                            throw new SoukeyException("XPath中确实节点元素！");
                    }
                    break;
                }


                //判断输入值是否为变量
                if ((txtValue.StartsWith(cTaskTag.LeftTag) && txtValue.EndsWith(cTaskTag.RightTag)))
                {
                    //如果是变量，则从task对象的变量池中返回变量的内容
                    String sParaName = txtValue.Substring(1, txtValue.Length - 1);
                    // The first Substring cut one character from the front and this one cuts one
                    // from the end, so each tag is taken as one character; the inner name is then
                    // compared with every variable in currentTask.Variable.
                    sParaName = sParaName.Substring(0, sParaName.Length - 1);
                    for (int k = 0; k < currentTask.Variable.Count; k++)
                    {
                        if (sParaName == currentTask.Variable[k].vName)
                        {
                            // A System variable, like a name with no matching variable, leaves
                            // txtValue as the tagged text; if names repeat, a later match
                            // overwrites an earlier one.
                            switch (currentTask.Variable[k].vType)
                            {
                                case cGlobal.VariableType.System:
                                    break;
                                case cGlobal.VariableType.Custom:
                                    txtValue = currentTask.Variable[k].vValue;
                                    break;
                                case cGlobal.VariableType.Gather:
                                    // A Gather variable reads the row numbered loopindex from
                                    // the first result table. Running past the last row returns
                                    // false, and RunStepOp passes this back to its caller.
                                    if (loopindex < resultData.Tables[0].Rows.Count)
                                    {
                                        // Example: loopindex 2 with five rows reads row 2 at the
                                        // column named sParaName, so the result column has to
                                        // carry the variable's name.
                                        txtValue = resultData.Tables[0].Rows[loopindex][sParaName].ToString();
                                    }
                                    else
                                        return false;

                                    break;
                            }
                        }
                    }
                }



                // The element counts as an input when the last step of the XPath contains "input"
                // in any letter case: for "//form/div/input[2]" the tail "input[2]" matches, and
                // the element is cast to GeckoInputElement.
                if (xpath.Substring(xpath.LastIndexOf("/") + 1, xpath.Length - xpath.LastIndexOf("/") - 1).IndexOf("input", StringComparison.CurrentCultureIgnoreCase) > -1)
                {
                    GeckoInputElement inputcmd = (GeckoInputElement)elem;

                    switch (input_item.inputType)
                    {
                        case cGlobal.InputValueType.Value:
                            // For inputs, Value sets the element's live value property rather than
                            // its attribute.
                            inputcmd.Value = txtValue;
                            break;
                        case cGlobal.InputValueType.TextContent:
                            inputcmd.TextContent = txtValue;
                            break;
                    }

                }
                else
                {
                    switch (input_item.inputType)
                    {
                        case cGlobal.InputValueType.Value:
                            // For other elements, Value is written to the value attribute,
                            // updating the existing attribute node or creating a new one.
                            if (elem.HasAttribute("value"))
                            {
                                elem.GetAttributeNode("value").Value = txtValue;
                            }
                            else
                            {
                                elem.SetAttribute("value", txtValue);
                            }
                            break;
                        case cGlobal.InputValueType.TextContent:
                            elem.TextContent = txtValue;
                            break;
                        // InnerHtml is handled only in this branch; the input branch has no case
                        // for it and writes nothing for it.
                        case cGlobal.InputValueType.InnerHtml:
                            elem.InnerHtml = txtValue;
                            break;
                    }
                }
            }

            // Reaching this line means every element was found and filled.
            return true;
        }
        /// <summary>
        /// 延时执行代码
        /// </summary>
        private void PauseStep(object InputPara, Object oStepPara)
        {
            // Waits a fixed or random time in 50 ms slices with messages pumped between slices,
            // then passes InputPara on as its output after refreshing the last entry's document.
            cStepPause oStep;
            oStep = (cStepPause)oStepPara;
            //找到时间最大的、时间最小的
            float fTimeMax, fTimeMin;
            fTimeMin = oStep.PauseMinInterval;
            fTimeMax = oStep.PauseMaxInterval;

            // Equal limits, or a maximum below the minimum, give a fixed wait of PauseMinInterval
            // seconds.
            if (fTimeMax <= fTimeMin)
            {
                if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "延时间隔：" + fTimeMin + "秒")); }
                //如果时间最大的不大于时间最小的，表明指定的是固定的延时
                //将毫秒转换为数组的50毫秒为单位
                int iInterval = (int)(fTimeMin * 1000) / 50;
                // Example: 2.5 seconds gives 2500 / 50 = 50 slices; a remainder under 50 ms is
                // dropped, so 0.03 seconds gives no wait at all.
                for (int i = 0; i < iInterval; i++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            }
            else
            {
                //否则在最小与最大时间之间随机延时
                Random rndRandomvalue = new Random();
                //将毫秒转换为数组的50毫秒为单位
                int lWholeVal = rndRandomvalue.Next((int)(fTimeMin * 1000), (int)(fTimeMax * 1000));
                if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "延时间隔：" + lWholeVal + "秒")); }
                // Random.Next leaves out its upper bound, so limits of 1 and 3 seconds give a wait
                // of 1000 to 2999 ms; a draw of 1730 ms becomes 34 slices, which is 1700 ms.
                int iInterval = lWholeVal / 50;
                for (int i = 0; i < iInterval; i++)
                {
                    Thread.Sleep(50);
                    Application.DoEvents();
                }
            }
            // The wait may have changed the page, so the last URL entry's htmlDoc is replaced by
            // the current document; the list needs at least one entry for this.
            if (InputPara != null)
            {
                //将页面属性传递过去
                int iIdx = ((cStepGetUrlsOutput)InputPara).urls.Count;
                ((cStepGetUrlsOutput)InputPara).urls[iIdx - 1].htmlDoc = GetDocument();
            }
            // The same InputPara object, now updated, becomes the output; with no input the output
            // is null.
            oStep.OutputPara = InputPara;
        }

        /// <summary>
        /// 删除cookie
        /// </summary>
        private void ClearCookies()
        {
            // Deletes every cookie the Gecko engine holds, for all sites, not only those of the
            // current task.
            Gecko.Xpcom.DeleteAllCookies();
        }


        /// <summary>
        /// 根据指定的方式从网页中提取网址
        /// </summary>
        /// <param name="sWebPage">网页地址</param>
        /// <param name="d">网页文档</param>
        /// <param name="GetType">提取方式</param>
        /// <param name="Param">提取参数</param>
        /// <param name="loopIndex">第几行数据</param>
        /// <returns></returns>
        private String[] ParseUrls(String sWebPage, GeckoDocument d, cGlobal.GetUrlType GetType, String Param, int loopIndex)
        {
            // A new cParse built on workPath does the extraction on each call, and its array is
            // returned unchanged.
            String[] sReturn = null;
            pelriVanEngine.Engine.cParse parse = new pelriVanEngine.Engine.cParse(workPath);
            sReturn = parse.GetUrls(sWebPage, d, GetType, Param, loopIndex);
            parse = null;

            return sReturn;
        }


        #endregion

        #region 辅助工具方法

        private void FindElement(GeckoDocument d, String xPath, String sValue)
        {
            GeckoHtmlElement elem = FindFirstElement(d, xPath);
        }

        /// <summary>
        /// 按照XPath表达式集合提取网页数据
        /// </summary>
        /// <param name="htmlDoc">当前请求的文档记录</param>
        /// <param name="xPaths">XPath表达式集合</param>
        /// <returns></returns>
        public DataTable GetXPathData(GeckoDocument htmlDoc, List<cXPathExpression> xPaths)
        {
            // One string column per expression, named by its ColIndex, is added before any
            // extraction, and expression i fills column i by position; two equal ColIndex values
            // make Columns.Add throw.
            DataTable dt = new DataTable();
            for (int i = 0; i < xPaths.Count; i++)
            {
                dt.Columns.Add(new DataColumn(xPaths[i].ColIndex.ToString(), typeof(string)));
            }

            for (int i = 0; i < xPaths.Count; i++)
            {
                try
                {
                    cUrlAnalyze ua = new cUrlAnalyze(workPath);
                    // One expression may split into several paths, and path j fills row j.
                    // Example: paths giving "a", "" and "c" for column 0 of an empty table add row
                    // 0 with "a", then an empty row 1, then row 2 with "c".
                    List<string> paths = ua.SplitWebUrl(xPaths[i].XPath);

                    for (int j = 0; j < paths.Count; j++)
                    {
                        string sValue = ExtractNodeText(htmlDoc, paths[j], xPaths[i].NodePrty);
                        // Empty values are skipped and their cell stays DBNull. While the table is
                        // still short, empty rows are added up to row j, so the value lands in row j.
                        if (!string.IsNullOrEmpty(sValue))
                        {
                            if (j < dt.Rows.Count)
                            {
                                dt.Rows[j][i] = sValue;
                            }
                            else
                            {
                                while (dt.Rows.Count < j)
                                {
                                    dt.Rows.Add(dt.NewRow());
                                }
                                DataRow dr = dt.NewRow();
                                dr[i] = sValue;
                                dt.Rows.Add(dr);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failing expression is logged and skipped; values it had already written
                    // stay in the table, and the next expression still runs.
                    if (logHandler != null) logHandler(this, new cExportLogEventArgs(LogType.Error, "按XPath提取数据出错：" + xPaths[i].XPath + "，" + ex.Message));
                }
            }
            return dt;
        }
        #endregion

        #region 保存文档功能
        private void ExportData(Object InputPara, Object oStepPara)
        {
            // Writes the rows of resultData.Tables[0] to the target that dbType names: each file
            // format needs one ExportFile call, while each database first gets its NewXxxTable
            // call and then one ExportXxx call per row.
            cStepSaveDB oStep;

            oStep = (cStepSaveDB)oStepPara;

            cPublishData pD = new cPublishData(workPath);
            //根据不同的输出类型，执行不同的操作
            switch (oStep.dbType)
            {
                case cGlobal.SaveDBType.SaveExcel:
                    // The file name comes from the step and the task name from currentTask; the
                    // last two flags are the same for every file format.
                    pD.ExportFile(cGlobalParas.PublishType.Excel, currentTask.TaskName, oStep.fileName, resultData.Tables[0], true, false);
                    break;

                case cGlobal.SaveDBType.SaveTxt:
                    pD.ExportFile(cGlobalParas.PublishType.Text, currentTask.TaskName, oStep.fileName, resultData.Tables[0], true, false);
                    break;

                case cGlobal.SaveDBType.SaveCSV:
                    pD.ExportFile(cGlobalParas.PublishType.CSV, currentTask.TaskName, oStep.fileName, resultData.Tables[0], true, false);
                    break;

                case cGlobal.SaveDBType.SaveWord:
                    pD.ExportFile(cGlobalParas.PublishType.Word, currentTask.TaskName, oStep.fileName, resultData.Tables[0], true, false);
                    break;

                case cGlobal.SaveDBType.XML:
                    pD.ExportFile(cGlobalParas.PublishType.XML, currentTask.TaskName, oStep.fileName, resultData.Tables[0], true, false);
                    break;

                case cGlobal.SaveDBType.HTML:
                    pD.ExportFile(cGlobalParas.PublishType.Html, currentTask.TaskName, oStep.fileName, resultData.Tables[0], true, false);
                    break;

                case cGlobal.SaveDBType.SaveSqlite:
                    //如果表还没有创建，首先创建数据库表，然后向其插入数据
                    pD.NewSqliteTable(this.resultData.Tables[0].Columns, oStep.dbConn, oStep.tableName);

                    // Rows are sent one at a time, each as a clone of its ItemArray; a failing row
                    // is logged with its zero-based index and the loop goes on with the next row.
                    for (int i = 0; i < this.resultData.Tables[0].Rows.Count; i++)
                    {
                        try
                        {
                            object oPara;
                            //把cloned好的值重新赋给oPara
                            oPara = this.resultData.Tables[0].Rows[i].ItemArray.Clone();
                            pD.ExportSqlite(this.resultData.Tables[0].Columns, oPara, oStep.dbConn, oStep.Sql, oStep.tableName, false);
                        }
                        catch (System.Exception err)
                        {
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.Error, "执行第【" + i + "】次发布出错:" + err.Message)); }
                        }
                    }
                    break;
                case cGlobal.SaveDBType.SaveMySql:
                    //如果表还没有创建，首先创建数据库表，然后向其插入数据
                    pD.NewMySqlTable(this.resultData.Tables[0].Columns, oStep.dbConn, oStep.tableName);

                    // Same per-row pattern as SQLite: one failed row is logged and does not stop
                    // the rest.
                    for (int i = 0; i < this.resultData.Tables[0].Rows.Count; i++)
                    {
                        try
                        {
                            object oPara;
                            //把cloned好的值重新赋给oPara
                            oPara = this.resultData.Tables[0].Rows[i].ItemArray.Clone();
                            pD.ExportMySql(this.resultData.Tables[0].Columns, oPara, oStep.dbConn, oStep.Sql, oStep.tableName, false);
                        }
                        catch (System.Exception err)
                        {
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.Error, "执行第【" + i + "】次发布出错:" + err.Message)); }
                        }
                    }
                    break;

                case cGlobal.SaveDBType.SaveSqlServer:
                    //如果表还没有创建，首先创建数据库表，然后向其插入数据
                    pD.NewMSSqlServerTable(this.resultData.Tables[0].Columns, oStep.dbConn, oStep.tableName);

                    // Same per-row pattern: the table call first, then one insert call per row,
                    // with row errors logged and skipped.
                    for (int i = 0; i < this.resultData.Tables[0].Rows.Count; i++)
                    {
                        try
                        {
                            object oPara;
                            //把cloned好的值重新赋给oPara
                            oPara = this.resultData.Tables[0].Rows[i].ItemArray.Clone();
                            pD.ExportMSSql(this.resultData.Tables[0].Columns, oPara, oStep.dbConn, oStep.Sql, oStep.tableName, false);
                        }
                        catch (System.Exception err)
                        {
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.Error, "执行第【" + i + "】次发布出错:" + err.Message)); }
                        }
                    }
                    break;

                case cGlobal.SaveDBType.SaveOracle:
                    //如果表还没有创建，首先创建数据库表，然后向其插入数据
                    pD.NewOracleTable(this.resultData.Tables[0].Columns, oStep.dbConn, oStep.tableName);

                    // Same per-row pattern again, with the Oracle table and export calls.
                    for (int i = 0; i < this.resultData.Tables[0].Rows.Count; i++)
                    {
                        try
                        {
                            object oPara;
                            //把cloned好的值重新赋给oPara
                            oPara = this.resultData.Tables[0].Rows[i].ItemArray.Clone();
                            pD.ExportOracle(this.resultData.Tables[0].Columns, oPara, oStep.dbConn, oStep.Sql, oStep.tableName, false);
                        }
                        catch (System.Exception err)
                        {
                            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.Error, "执行第【" + i + "】次发布出错:" + err.Message)); }
                        }
                    }
                    break;

            }

            pD = null;
            // This message is logged for every dbType, including one with no case above, and also
            // after rows that failed.
            if (logHandler != null) { logHandler(this, new cExportLogEventArgs(LogType.General, "保存数据内容完毕！")); }

        }
        #endregion

    }
}

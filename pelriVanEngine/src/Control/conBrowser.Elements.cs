/*
 * Reads values from the control's Gecko page by XPath, clicks page elements to move the browser
 * on, and exposes the control's public events. ExtractNodeText returns text, markup or an absolute
 * link address from the matched nodes. The two click methods find a target with FindFirstElement,
 * optionally inside nested iframes, click it, wait for the page to finish loading, and wrap the
 * new address and document in a cStepGetUrlsOutput. Both click methods pump the Windows message
 * loop with Application.DoEvents while they wait, so they expect to run on the UI thread that owns
 * the browser. Each public event adds or removes handlers under eventLock and passes them through
 * a private event to a delegate field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using lordaRen;
using SoukeyCommon;
using SoukeyResource;
using SoukeyControl;
using SoukeyBll;
using Soukey;
using Gecko;
using Gecko.DOM;
using lordaRen.Task;
using Gecko.Events;
namespace pelriVanEngine.Control
{
    public partial class conBrowser : UserControl
    {
        #region 填充提取数据的区域
        /// <summary>
        /// 获取XML节点的指定属性值
        /// </summary>
        /// <param name="document">目标文档对象</param>
        /// <param name="XPath">xpath表达式</param>
        /// <param name="xType">选取的属性</param>
        private string ExtractNodeText(GeckoDocument document, string XPath, cGlobalParas.HtmlNodeTextType xType)
        {
            // Every node matched by the XPath is processed, but each pass overwrites tempValue, so
            // the value of the last match is returned. With no match, the empty string from the
            // next line comes back.
            IEnumerable<GeckoNode> tempNodes = document.EvaluateXPath(XPath).GetNodes();
            string tempValue = String.Empty;

            foreach (GeckoNode tempnt in tempNodes)
            {
                if (xType == cGlobalParas.HtmlNodeTextType.Text)
                {
                    tempValue = tempnt.TextContent;
                }
                else if (xType == cGlobalParas.HtmlNodeTextType.InnerHtml)
                {
                    // For InnerHtml, OuterHtml, HrefUrl and SrcUrl the node is cast to
                    // GeckoHtmlElement, so the XPath must select element nodes rather than text or
                    // attribute nodes.
                    tempValue = ((GeckoHtmlElement)tempnt).InnerHtml;
                }
                else if (xType == cGlobalParas.HtmlNodeTextType.OuterHtml)
                {
                    tempValue = ((GeckoHtmlElement)tempnt).OuterHtml;
                }
                else if (xType == cGlobalParas.HtmlNodeTextType.HrefUrl)
                {
                    // The address is cut out of the element's own markup, not taken from a child.
                    // Only a double-quoted href is matched, so a single-quoted or unquoted
                    // attribute gives an empty result.
                    string tempVal=((GeckoHtmlElement)tempnt).OuterHtml;
                    // Group 0 keeps the attribute name and opening quote, so a hit reads like
                    // href="page.htm; both are stripped before the address is made absolute.
                    Match mm = Regex.Match(tempVal, "[hH][rR][eE][fF]=\"([^\"])+", RegexOptions.IgnoreCase);
                    tempVal = mm.Groups[0].Value.ToString();
                    // These two replacements remove a javascript: link entirely. That leaves an
                    // empty string and skips the resolution block below, so such anchors yield "".
                    tempVal = Regex.Replace(tempVal, @"href=""javascript:[^""]+", "");
                    tempVal = Regex.Replace(tempVal, @"href=\\""javascript:[^""]+", "");
                    tempVal = Regex.Replace(tempVal, "^(href|src)=\"", "", RegexOptions.IgnoreCase);
                    // Resolution runs only for a non-empty value; this check also keeps
                    // Substring(0, 1) below from failing on an empty string.
                    if (tempVal != "" && !tempVal.StartsWith("href",StringComparison.CurrentCultureIgnoreCase))
                    {
                        string baseUrl = document.Url.AbsoluteUri;
                        if (tempVal.Substring(0, 1) == @"/" || tempVal.Substring(0, 1) == @"\")
                        {
                            baseUrl = baseUrl.Substring(7, baseUrl.Length-7);
                            if (baseUrl.IndexOf(@"/") > 0)
                            {
                                baseUrl = baseUrl.Substring(0, baseUrl.IndexOf(@"/"));
                            }
                            baseUrl = @"http://" + baseUrl;
                        }
                        else if (tempVal.StartsWith("#"))
                        {
                            if (baseUrl.IndexOf("#") > 0)
                            {
                                Match m = Regex.Match(baseUrl, "^[^#]+");
                                baseUrl = m.Groups[0].Value.ToString();
                            }
                        }
                        else
                        {
                            Match m = Regex.Match(baseUrl, @"^[^#?\/\\]+");
                            baseUrl = m.Groups[0].Value.ToString();
                        }

                        tempVal = new Uri(document.Url, tempVal).ToString();
                        tempVal = tempVal.Replace("&amp;", "&");
                        tempVal = tempVal.Replace("&#38;", "&");
                        // ConvertJsonUrl then post-processes the absolute address, and any
                        // leftover "href=" text is stripped as the last step.
                        tempVal = SoukeyCommon.cTool.ConvertJsonUrl(tempVal);
                        tempVal = tempVal.Replace("href=", "");
                    }
                    tempValue = tempVal;
                }
                else if (xType == cGlobalParas.HtmlNodeTextType.SrcUrl)
                {
                    // Same pipeline as the HrefUrl branch, but the first match comes from a
                    // double-quoted src attribute, so it suits img, script or iframe elements.
                    string tempVal = ((GeckoHtmlElement)tempnt).OuterHtml;
                    Match mm = Regex.Match(tempVal, "[sS][rR][cC]=\"([^\"])+", RegexOptions.IgnoreCase);
                    tempVal = mm.Groups[0].Value.ToString();
                    tempVal = Regex.Replace(tempVal, @"href=""javascript:[^""]+", "");
                    tempVal = Regex.Replace(tempVal, @"href=\\""javascript:[^""]+", "");
                    tempVal = Regex.Replace(tempVal, "^(href|src)=\"", "", RegexOptions.IgnoreCase);
                    if (tempVal != "" && !tempVal.StartsWith("href",StringComparison.CurrentCultureIgnoreCase))
                    {
                        string baseUrl = document.Url.AbsoluteUri;
                        if (tempVal.Substring(0, 1) == @"/" || tempVal.Substring(0, 1) == @"\")
                        {
                            baseUrl = baseUrl.Substring(7, baseUrl.Length-7);
                            if (baseUrl.IndexOf(@"/") > 0)
                            {
                                baseUrl = baseUrl.Substring(0, baseUrl.IndexOf(@"/"));
                            }
                            baseUrl = @"http://" + baseUrl;
                        }
                        else if (tempVal.StartsWith("#"))
                        {
                            if (baseUrl.IndexOf("#") > 0)
                            {
                                Match m = Regex.Match(baseUrl, @"^[^#]+");
                                baseUrl = m.Groups[0].Value.ToString();
                            }
                        }
                        else
                        {
                            Match m = Regex.Match(baseUrl, @"^[^#?\/\\]+");
                            baseUrl = m.Groups[0].Value.ToString();
                        }

                        tempVal = new Uri(document.Url, tempVal).ToString();
                        tempVal = tempVal.Replace("&amp;", "&");
                        tempVal = tempVal.Replace("&#38;", "&");
                        tempVal = SoukeyCommon.cTool.ConvertJsonUrl(tempVal);
                        tempVal = tempVal.Replace("href=", "");
                    }
                    tempValue = tempVal;
                }

            }
            return tempValue;
        }
        #endregion

        #region 获取节点
        /// <summary>
        /// Finds the element at XPath in the current page or in a nested iframe, clicks it, and
        /// returns the page reached afterwards. frameAddr is a dot-separated chain of iframe
        /// indexes: "1.0" means the second iframe of the top document, then the first iframe inside
        /// that one's document. Empty or "0" means the top document itself, not its first iframe.
        /// </summary>
        private cStepGetUrlsOutput ClickAndCollectUrls(string url, string XPath, string frameAddr)
        {
            // Declared before the repeat label, so a retry keeps the value from the earlier
            // attempt instead of resetting it.
            Gecko.GeckoHtmlElement htmlElement = null;

            // Counts retries across both the exception path and the not-found path, so together
            // they allow at most three extra attempts.
            int errCount = 0;
            repeat:
            string[] tempPath;
            try
            {
                if (string.IsNullOrEmpty(frameAddr) || frameAddr == "0")
                {
                    htmlElement = FindFirstElement(GetDocument(), XPath);
                }
                else
                {
                    tempPath = frameAddr.Split('.');

                    GeckoIFrameElement iframe = null;
                    GeckoDocument tempdocument = GetDocument();
                    for (int i = 0; i < tempPath.Length; i++)
                    {
                        // int.Parse throws on a non-numeric segment, and any exception from this
                        // lookup lands in the catch below and is retried like a page that is still
                        // loading.
                        iframe = ((GeckoIFrameElement)(tempdocument).GetElementsByTagName("iframe")[int.Parse(tempPath[i])]);
                        tempdocument = iframe.ContentDocument;
                    }

                    htmlElement = FindFirstElement(iframe.ContentDocument, XPath);
                }
            }
            catch (Exception)
            {
                // Each retry waits about one second: twenty 50 ms sleeps with message pumping
                // between them, so the browser can keep loading. After three retries the catch
                // falls through to the null check.
                while (errCount < 3)
                {
                    for (int ii = 0; ii < 20; ii++)
                    {
                        System.Threading.Thread.Sleep(50);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    errCount = errCount + 1;
                    goto repeat;
                }
            }
            // When reached with errCount already at 3 after exhausted retries, the while loop is
            // skipped and the exception is thrown. A not-found on an earlier attempt instead waits
            // and jumps back to repeat.
            if (htmlElement == null)
            {
                while (errCount < 3)
                {
                    for (int ii = 0; ii < 20; ii++)
                    {
                        System.Threading.Thread.Sleep(50);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    errCount = errCount + 1;
                    goto repeat;
                }
                throw new SoukeyCommon.SoukeyException("无法找到需点击的链接(XPath路径有误或页面未完成加载)!");
            }



            htmlElement.Click();

            // The 500 ms pause gives the click time to start a navigation before the completion
            // state is polled.
            System.Threading.Thread.Sleep(500);
            Application.DoEvents();
            // Polls every 50 ms, with no time limit, until GetDocumentCompletedState reports that
            // the load has finished.
            while (!GetDocumentCompletedState())
            {
                System.Threading.Thread.Sleep(50);
                System.Windows.Forms.Application.DoEvents();
            }

            // The result holds a single entry with the address and document the browser shows
            // after the click.
            cStepGetUrlsPara tempPara = new cStepGetUrlsPara();
            tempPara.url = GetUrl();
            tempPara.htmlDoc = GetDocument();
            cStepGetUrlsOutput nowOutput = new cStepGetUrlsOutput();
            nowOutput.urls.Add(tempPara);
            return nowOutput;
        }


        /// <summary>
        /// Works like ClickAndCollectUrls but searches the supplied document when frameAddr is
        /// empty or "0". A frame chain is still walked from the control's current document via
        /// GetDocument. There is no try/catch here, so any exception from the frame walk or XPath
        /// evaluation reaches the caller, and only a missing element is retried.
        /// </summary>
        private cStepGetUrlsOutput ClickAndCollectUrlsInDocument(GeckoDocument document, string XPath, string frameAddr)
        {

            int errCount = 0;
        repeat:
            string[] tempPath;

            Gecko.GeckoHtmlElement htmlElement = null;

            if (string.IsNullOrEmpty(frameAddr) || frameAddr == "0")
            {
                htmlElement = FindFirstElement(document, XPath);
            }
            else
            { 
                tempPath= frameAddr.Split('.');
           
                GeckoIFrameElement iframe=null;
                GeckoDocument tempdocument = GetDocument();
                for (int i = 0; i < tempPath.Length; i++)
                {
                    iframe=((GeckoIFrameElement)(tempdocument).GetElementsByTagName("iframe")[int.Parse(tempPath[i])]);
                    tempdocument = iframe.ContentDocument;
                }
           
               
                htmlElement = FindFirstElement(iframe.ContentDocument, XPath);
            
            }
            
           

            // Allows up to three retries of about one second each before giving up with an
            // exception.
            if (htmlElement == null)
            {
                while (errCount < 3)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        System.Threading.Thread.Sleep(50);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    errCount = errCount + 1;
                    goto repeat;
                }
                throw new SoukeyCommon.SoukeyException("无法找到需点击的链接(XPath路径有误或页面未完成加载)!");
            }

            htmlElement.Click();

            System.Threading.Thread.Sleep(500);
            Application.DoEvents();
            while (!GetDocumentCompletedState())
            {
                // Waits in 30 ms steps here, compared with 50 ms in ClickAndCollectUrls.
                System.Threading.Thread.Sleep(30);
                System.Windows.Forms.Application.DoEvents();
            }

            cStepGetUrlsPara tempPara = new cStepGetUrlsPara();
            tempPara.url = GetUrl();
            tempPara.htmlDoc = GetDocument();

            cStepGetUrlsOutput nowOutput = new cStepGetUrlsOutput();
            nowOutput.urls.Add(tempPara);
            return nowOutput;
        }
        /// <summary>
        /// Returns the first node the XPath matches, cast to an element, or null when nothing
        /// matches. A match that is not an element makes the cast throw.
        /// </summary>
        private GeckoHtmlElement FindFirstElement(GeckoDocument document, string XPath)
        {
            IEnumerable<GeckoNode> tempNodes = document.EvaluateXPath(XPath).GetNodes();
            foreach (GeckoNode tempnt in tempNodes)
            {
                return (GeckoHtmlElement)tempnt;
            }
            
            return null;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Private relay event: handlers added through ExportLogEvent end up on the logHandler
        /// delegate.
        /// </summary>
        private event EventHandler<cExportLogEventArgs> ExportLogHandlers
        {
            add { logHandler += value; }
            remove { logHandler -= value; }
        }

        /// <summary>
        /// Subscription is serialised on eventLock so that concurrent add and remove calls do not
        /// lose handlers when delegates are combined. The StartedEvent, StoppedEvent,
        /// CompletedEvent, RunInfoEvent, DownloadEvent and gData pairs below follow the same
        /// pattern.
        /// </summary>
        public event EventHandler<cExportLogEventArgs> ExportLogEvent
        {
            add { lock (eventLock) { ExportLogHandlers += value; } }
            remove { lock (eventLock) { ExportLogHandlers -= value; } }
        }

        /// <summary>
        /// Relays to TaskStarted. The pairs below relay StoppedHandlers to TaskStopped,
        /// CompletedHandlers to TaskCompleted, RunInfoHandlers to RunStateChanged, DownloadHandlers
        /// to DownloadRequested and GDataHandlers to DataReady.
        /// </summary>
        private event EventHandler<cTaskEventArgs> StartedHandlers
        {
            add { TaskStarted += value; }
            remove { TaskStarted -= value; }
        }

        public event EventHandler<cTaskEventArgs> StartedEvent
        {
            add { lock (eventLock) { StartedHandlers += value; } }
            remove { lock (eventLock) { StartedHandlers -= value; } }
        }

        private event EventHandler<cTaskEventArgs> StoppedHandlers
        {
            add { TaskStopped += value; }
            remove { TaskStopped -= value; }
        }

        public event EventHandler<cTaskEventArgs> StoppedEvent
        {
            add { lock (eventLock) { StoppedHandlers += value; } }
            remove { lock (eventLock) { StoppedHandlers -= value; } }
        }

        private event EventHandler<cTaskEventArgs> CompletedHandlers
        {
            add { TaskCompleted += value; }
            remove { TaskCompleted -= value; }
        }

        public event EventHandler<cTaskEventArgs> CompletedEvent
        {
            add { lock (eventLock) { CompletedHandlers += value; } }
            remove { lock (eventLock) { CompletedHandlers -= value; } }
        }

        private event EventHandler<cTaskRunStateArgs> RunInfoHandlers
        {
            add { RunStateChanged += value; }
            remove { RunStateChanged -= value; }
        }

        public event EventHandler<cTaskRunStateArgs> RunInfoEvent
        {
            add { lock (eventLock) { RunInfoHandlers += value; } }
            remove { lock (eventLock) { RunInfoHandlers -= value; } }
        }

        /// <summary>
        /// Download subscribers receive Gecko.LauncherDialogEvent arguments, and their handlers are
        /// kept on DownloadRequested.
        /// </summary>
        private event EventHandler<Gecko.LauncherDialogEvent> DownloadHandlers
        {
            add { DownloadRequested += value; }
            remove { DownloadRequested -= value; }
        }

        public event EventHandler<Gecko.LauncherDialogEvent> DownloadEvent
        {
            add { lock (eventLock) { DownloadHandlers += value; } }
            remove { lock (eventLock) { DownloadHandlers -= value; } }
        }

        private event EventHandler<GDataArgs> GDataHandlers
        {
            add { DataReady += value; }
            remove { DataReady -= value; }
        }

        /// <summary>
        /// Handlers added under the public name gData are attached to DataReady through
        /// GDataHandlers and receive GDataArgs.
        /// </summary>
        public event EventHandler<GDataArgs> gData
        {
            add { lock (eventLock) { GDataHandlers += value; } }
            remove { lock (eventLock) { GDataHandlers -= value; } }
        }
        #endregion

    }
}

/*
 * Implements the browser control's file downloading and its jump/loop step execution.
 * DownloadMatchedFiles scans the link columns of a collected DataTable for document URLs and
 * passes each one to DownloadFile. DownloadFile sends a GET or POST request with cookies, headers
 * and optional gzip/deflate decoding, picks a final name through ResolveFileName and
 * GetLocalFileName, and reports Start, Error or Completed through the FileDownloaded event.
 * ProcessJump reads a jump step, stores its step range in the shared fields startStep, endStep and
 * opStep, and then repeats that range for each URL from the preceding step. ApplyElementOperation
 * performs the click or input for each pass, and MatchWithTimeout runs a regex on a delegate
 * thread while it polls the UI.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.Data;
using System.Threading;
using SoukeyCommon;
using lordaRen;
using lordaRen.Task;
using lordaRen.Effect;
using SoukeyResource;
using System.Web;
using System.IO.Compression;


namespace pelriVanEngine.Control
{
    /// <summary>
    /// 基于GeckoFX的
    /// 浏览器组件。
    /// </summary>
    public partial class conBrowser : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 根据指定的正则表达式和要操作的文件满足要求得到这些文件地址。
        /// </summary>
        private void DownloadMatchedFiles(string pageUrl, string savePath, DataTable exportData, string cookie, bool IsWatermark,cStepGetData gData)
        {
            // Files are grouped under a subfolder built from the page's path and query, so
            // downloads from different pages land in different folders.
            savePath = savePath + "\\" + GetPathAndQuery(pageUrl);
            // Rule index m is also used as the column index into exportData, so the table's
            // columns must be in the same order as gData.gDataRules.
            for (int m = 0; m < gData.gDataRules.Count; m++)
            {
                if (gData.gDataRules[m].dType == cGlobal.GatherDataType.Link)
                {
                    for (int i = 0; i < exportData.Rows.Count; i++)
                    {
                        string str1 = exportData.Rows[i][m].ToString();
                        // Only text starting with "http:" and ending in one of the listed
                        // extensions is matched, case-insensitively; a cell can contain several
                        // such URLs.
                        string Fileregex = "(http:)((/[^\\s]+)|[\\s]+)/[^\\s]+\\.(doc|pdf|rar|zip|xls|ppt)";
                        MatchCollection mmFiles = new Regex(Fileregex, RegexOptions.IgnoreCase).Matches(str1);
                        foreach (Match mFiles in mmFiles)
                        {
                            string FileValue = mFiles.Value.ToString();
                            // Removes a quote, double quote or &quot; and everything after it up
                            // to the next whitespace, which drops trailing HTML attribute text
                            // picked up by the match.
                            FileValue = Regex.Replace(FileValue, @"('|""|&quot;)\S*", "");
                            // A match counts as a file only if its cleaned text still ends in one
                            // of these extensions after the quote trimming above.
                            string[] types = new string[] { ".txt", ".doc", ".docx", ".xls", ".pdf", ".rar", ".zip", ".ppt" };

                            bool isType = false;
                            string uav = FileValue.ToLower();
                            foreach (string ltstr in types)
                            {
                                if (uav.EndsWith(ltstr))
                                {
                                    isType = true;
                                    break;
                                }
                            }
                            if (isType)
                            {
                                string fileName = FileValue.Substring(FileValue.LastIndexOf("/") + 1, FileValue.Length - FileValue.LastIndexOf("/") - 1);
                                fileName = RemoveParentDirectorySegments(fileName);
                                bool isWaterMark1 = false;
                                string WaterMarkString1 = string.Empty;
                                // Force adds no rule in ResolveFileName, so an existing file at
                                // the same path is overwritten when DownloadFile opens it with
                                // FileMode.Create.
                                cGlobalParas.DownloadFileDealType fileType = cGlobalParas.DownloadFileDealType.Force;
                                fileName = savePath + "\\" + fileName;
                                //网址
                                if (FileValue.Substring(0, 4).ToLower()=="http")
                                {
                                    // DownloadFile returns "" on failure; the returned value is
                                    // stored here and not checked.
                                    fileName = DownloadFile(FileValue, pageUrl, fileName, fileType, cookie, "", isWaterMark1, WaterMarkString1);
                                }
                               
                                else
                                {
                                    
                                    //以/开头的相对网址
                                    if (FileValue.Substring(0, 1) == "/")
                                    {
                                        pageUrl = pageUrl.Substring(7, pageUrl.Length - 7);
                                        pageUrl = pageUrl.Substring(0, pageUrl.IndexOf("/"));
                                        pageUrl = "http://" + pageUrl;
                                        if (!pageUrl.EndsWith("/"))
                                        {
                                            pageUrl += "/";
                                        }
                                        FileValue = pageUrl + FileValue.Substring(1, FileValue.Length - 1);
                                    }
                                    else
                                    //不以/开头的相对网址
                                    {
                                        if (FileValue.IndexOf("/") <= 0)
                                        {
                                            pageUrl = pageUrl.Substring(0, pageUrl.LastIndexOf("/") + 1);
                                            FileValue = pageUrl + FileValue;
                                        }
                                        else
                                        {
                                            pageUrl = pageUrl.Substring(0, pageUrl.LastIndexOf("/") + 1);
                                            FileValue = pageUrl + FileValue;
                                        }
                                    }
                                    fileName = DownloadFile(FileValue, pageUrl, fileName, fileType, cookie, "", isWaterMark1, WaterMarkString1);
                                }


                                // When IsWatermark is true, only the first qualifying file in each
                                // cell is downloaded; the flag is not passed on to DownloadFile.
                                if (IsWatermark == true)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// 下载指定页面上的文件。
        /// </summary>
        public string DownloadFile(string url, string pageUrl, string fName,cGlobalParas.DownloadFileDealType fType,string cookie,string rule,bool isWatermark,string Watermark)
        {
            // Returns the full path of the saved file, or "" if any step throws. The
            // FileDownloaded event is raised with Start before the request and with Error or
            // Completed afterwards.
            HttpWebRequest request = null;
            HttpWebResponse response = null;
            FileStream fs = null;
            // Stays 0, so the file is always opened with FileMode.Create below.
            int localfilesize = 0;
            string fDir = Path.GetDirectoryName(fName);
            string fileName = Path.GetFileName(fName);
            // Applies the same quote-trimming rule to the name part only, then rebuilds the path
            // from the original directory.
            fileName = Regex.Replace(fileName, @"('|""|&quot;)\S*", "");
            fName = fDir + "\\" + fileName;
            //如果目录不存在，则创建指定的目录。
            if (!Directory.Exists(fDir))
            {
                Directory.CreateDirectory(fDir);
            }
            // The Start and Error events carry the cleaned name before ResolveFileName may rename
            // it, so the reported name can differ from the returned path.
            if (FileDownloaded != null)
            {
                FileDownloaded(this,new cDownloadFileArgs(fDir,fileName,cGlobal.DownloadState.Start));
            }
            //1. 根据指定的文件存储地址及保存规则，到最终的文件地址。
            fName = ResolveFileName(fName,fType,url);
            // Everything that can fail over the network or on disk is inside this try, so every
            // failure becomes the Error event and a return value of "".
            try
            {
                // Text after "^^" is left out of the request URL; the full string is still used
                // later for the cookie Uri and the POST check.
                if (url.IndexOf("^^") > 0)
                {
                    string mUrl = url.Substring(0, url.IndexOf("^^"));
                    request = (HttpWebRequest)WebRequest.Create(mUrl);
                }
                else
                {
                    request = (HttpWebRequest)WebRequest.Create(url);
                }

                //设置伪装浏览器参数
                request.UserAgent = "Mozilla/4.0 (compatible;MSIE 8.0; Windows NT 5.1;.NET CLR 1.1.4322;.NET4.0C; .NET4.0E)";
                //新增加不然微信的文章就读不出来。
                request.Headers.Add("Accept-Language", "zh-cn");
                // Requests gzip or deflate; the body is decoded further down according to the
                // response's Content-Encoding.
                request.KeepAlive = true;
                request.Headers.Add("Accept-Encoding", "gzip, deflate");
                //取Host值
                Match domainMatch = Regex.Match(url, @"http://([\w-]+.)+[\w-]+(/[\w- ./?%&=]*)?", RegexOptions.IgnoreCase);
                request.Referer = pageUrl; //伪装请求来源Url
                request.AllowAutoRedirect = true;    //允许302重定向
                //2.增加cookie的设定值
                CookieContainer cc = new CookieContainer();
                // The cookie string is split on ';' into name=value pairs; parts without '=' are
                // skipped, and each cookie is scoped to path "/" of the request URL's host.
                if (cookie != "")
                {
                    System.Net.CookieCollection c = new System.Net.CookieCollection();
                    string[] cookies = cookie.Split(';');
                    foreach (string cook in cookies)
                    {
                        string cTrim = cook.Trim();
                        if (cTrim.IndexOf("=") < 0)
                            continue;
                        string cName = cTrim.Substring(0, cTrim.IndexOf("="));
                        // Everything after the first '=' is the value, so values that contain '='
                        // stay intact, e.g. "t=a=b" gives name "t" and value "a=b".
                        string cVl = cTrim.Substring(cTrim.IndexOf("=") + 1, cTrim.Length - cTrim.IndexOf("=") - 1);
                        if (cVl.IndexOf(@"\u0022") > 0 || cVl.IndexOf(@"\u002C") > 0)
                        {
                            cVl = cVl.Replace(@"\u0022", @"\u002");
                            cVl = cVl.Replace(@"\u002C", @"\u002");
                        }
                        c.Add(new Cookie(cName, cVl, "/"));
                    }
                    cc.Add(new Uri(url), c);
                    request.CookieContainer = cc;
                }
                //3.判断是不是post协议
                //获取编码格式
                if (Regex.IsMatch(url, @"^[a-zA-z]*://.*\?.*[a-zA-Z][a-zA-Z]*=[a-zA-Z]*", RegexOptions.IgnoreCase))
                {
                    Match host = Regex.Match(url, @"^[a-zA-z]*://.*\?.*[a-zA-Z][a-zA-Z]*=[a-zA-Z]*", RegexOptions.IgnoreCase);
                    string hList = host.Groups[0].Value.ToString();
                    // An optional CHARSET=... parameter in the URL chooses the encoding for the
                    // body; with none, the body is encoded as ASCII.
                    Match en0 = Regex.Match(url, @"CHARSET=(.[^&^(#+)^l]*)", RegexOptions.IgnoreCase);
                    string en = en0.Groups[0].Value.ToString();
                    if (en != "")
                    {
                        en = en.Substring(en.IndexOf("=") + 1).ToLower();
                    }
                    //以post的方式取回处理后的url
                    byte[] RequestDatas = new byte[] { };
                    if (en == "" || en == "Limited-ascii")
                    {
                        RequestDatas = Encoding.ASCII.GetBytes(hList);
                    }
                    else if (en == "utf-8")
                    {
                        RequestDatas = Encoding.UTF8.GetBytes(hList);
                    }
                    else
                    {
                        RequestDatas = Encoding.GetEncoding(en).GetBytes(hList);
                    }
                    // Form encoding is set only if no content type is set yet. Content-Length must
                    // be set before GetRequestStream, and the stream is closed before GetResponse
                    // sends the request.
                    if (string.IsNullOrEmpty(request.ContentType))
                    {
                        request.ContentType = "application/x-www-form-urlencoded";
                    }
                    request.ContentLength = RequestDatas.Length;
                    request.Method = "POST";
                    System.IO.Stream pss = request.GetRequestStream();
                    pss.Write(RequestDatas, 0, RequestDatas.Length);
                    pss.Close();
                }
                else
                {
                    request.Method = "GET";
                }
                response = (HttpWebResponse)request.GetResponse();
                //当文件没有有效的后缀时，根据Content-Disposition获取文件名。
                if (System.IO.Path.GetExtension(fName) == "" || System.IO.Path.GetExtension(fName).Length > 5)
                {
                    bool hasKey = false;
                    for (int i = 0; i < response.Headers.Count; i++)
                    {
                        if (response.Headers.Keys[i].ToLower().ToString() == "Content-Disposition".ToLower())
                        {
                            hasKey = true;
                        }
                    }
                    if (hasKey)
                    {
                        // The header is URL-decoded in the response charset. ISO-8859-1 or no
                        // charset falls back to UTF-8.
                        string en0 = response.CharacterSet.ToString();
                        Encoding encoding1 = Encoding.UTF8;
                        if (en0 != "")
                        {
                            encoding1 = Encoding.GetEncoding(response.CharacterSet);
                            if (en0.ToLower() == "iso-8859-1" || en0 == "")
                            {
                                encoding1 = Encoding.UTF8;
                            }
                        }
                        // The header is lower-cased before parsing, so a name taken from it is
                        // saved in lower case; e.g. "attachment; filename=Report.PDF" yields
                        // "report.pdf".
                        string s = HttpUtility.UrlDecode(response.Headers["Content-Disposition"].ToString().ToLower(), encoding1);
                        s = s.Substring(s.IndexOf("filename=") + 9, s.Length - s.IndexOf("filename=") - 9);
                        s = Regex.Replace(s, @"('|""|&quot;)\S*", "");
                        // GetLocalFileName strips directory parts and illegal characters. An empty
                        // result keeps the original name, and a non-empty one goes through the
                        // save rule again.
                        s = GetLocalFileName(s);
                        if (s != "")
                        {
                            fName = fDir + "\\" + s;
                            fName = ResolveFileName(fName,fType,url);
                        }
                    }
                }
                Stream responseStream = response.GetResponseStream();

                // FileShare.ReadWrite lets other readers open the file while it is being written.
                if (localfilesize == 0)
                {
                    fs = new FileStream(fName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                }
                else
                {
                    fs = new FileStream(fName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

                }
                //支持Gzip解码
                StreamReader streamReader;
                // The chosen reader wraps the decompressing stream, and the loop below reads raw
                // bytes from its BaseStream. The file therefore gets the decoded bytes, and the
                // ASCII encoding never applies.
                if (response.ContentEncoding == "gzip") // Is response compressed ?
                {
                    Stream zipStream = new GZipStream(responseStream, CompressionMode.Decompress);
                    streamReader = new StreamReader(zipStream, Encoding.ASCII);
                }
                //支持Defalte解码
                else if (response.ContentEncoding.StartsWith("deflate"))
                {
                    Stream zipStream = new DeflateStream(responseStream, CompressionMode.Decompress);
                    streamReader = new StreamReader(zipStream, Encoding.ASCII);
                }
                else
                {
                    streamReader = new StreamReader(responseStream, Encoding.ASCII);
                }

                long contentLength = response.ContentLength;

                // Copies in chunks of BufferSize until Read returns 0. contentLength is read but
                // not used for the copy.
                byte[] buffer = new byte[BufferSize];
                int size;// 实际每次读取的字节数,当剩余数据量不足一次读取量时读取剩余数据量，否则将读取指定字节数。

                try
                {
                    while ((size = streamReader.BaseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        fs.Write(buffer, 0, size);
                    }
                }
                catch
                {
                    // Rethrows so the outer catch raises the Error event and returns "".
                    throw;
                }
                streamReader.Close();
                streamReader.Dispose();
            }
            catch (System.Exception)
            {
                if (FileDownloaded!=null)
                {
                    FileDownloaded(this, new cDownloadFileArgs(fDir,fileName,cGlobal.DownloadState.Error));
                }
                return "";
            }
            finally
            {
                // Runs on success and failure alike, so the file handle and response are released
                // before the Completed event or the "" return.
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                if (response != null)
                {
                    response.Close();
                }
            }
            if (FileDownloaded!=null)
            {
		        FileDownloaded(this, new cDownloadFileArgs(fDir,fileName,cGlobal.DownloadState.Completed));
            }
            return fName;
        }

       

        /// <summary>
        /// 处理文件的存储规则，形成最终字符串。
        /// 根据存储的规则确定对应的mew文件夹名称。
        /// </summary>
        /// <param name="fpName">从前台获得的存储文件名。根据不同的规则返回结果也不同。</param>
        /// <param name="rule">本次数据表示的文件的存储规则。规则不同，表示的地址也不同。</param>
        /// <param name="url">本次下载文件的URL存储地址。当文件已经存在的规则为追加至文件尾部时用到。</param>
        /// <returns>根据文件已经存储的规则，检查文件是否已经存在。如果文件的存放规则是追加至文件尾部，那么会读取url参数值。</returns>
        internal static string ResolveFileName(string fpName,SoukeyResource.cGlobalParas.DownloadFileDealType rule,string url)
        {
            //上级目录
            string fDir = "";
            // Returns fpName unchanged when the file does not exist yet or the rule is neither
            // Rename nor AppendToEnd.
            fDir = Path.GetDirectoryName(fpName);
            //判断文件是否已经存在
            if (File.Exists(fpName))
            {
                //判断文件已经存在的规则
                switch (rule)
                {
                    //表示文件已经存在的情况下进行自动重命名操作。
                    case cGlobalParas.DownloadFileDealType.Rename:
                        //根据文件夹名后是否已经添加了指定的格式确定文件夹名是否已经存在的查找模式不一样。
                        for (int j = 0; j < 10000; j++)
                        {
                            //如果文件依旧存在，那么继续重命名直至文件不存在为止。
                            if (File.Exists(fpName))
                            {
                                // Each pass checks the current candidate. If it exists, the
                                // trailing number after '_' is raised by one, or "_0" is added
                                // when there is none. Trace: "r.pdf" exists, so "r_0.pdf"; if that
                                // exists too, "r_1.pdf".
                                string fName = System.IO.Path.GetFileNameWithoutExtension(fpName);
                                int fNum = 0;
                                string pp = "";
                                // The lookbehind needs an '_' right before the digits. On "report"
                                // there is no match, so pp is empty and fNum stays 0.
                                System.Text.RegularExpressions.Match m6 = System.Text.RegularExpressions.Regex.Match(fName, @"(?<=_)([0-9])*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
                                if (m6 != null&&m6.Groups.Count!=0)
                                {
                                    pp = m6.Groups[0].ToString();
                                    if (!string.IsNullOrEmpty(pp.Trim()))
                                    {
                                        fNum = int.Parse(m6.Groups[0].ToString());
                                        fNum++;
                                    }
                                }
                                if (string.IsNullOrEmpty(pp))
                                {
                                    fName += "_" + fNum;
                                }
                                else
                                {
                                    // Swaps the old digits for the new number, e.g. "r_9" becomes
                                    // "r_10".
                                    fName = Regex.Replace(fName, @"(?<=_)([0-9])*$", "") + fNum;
                                }
                                //上级文件夹名
                                fpName = fDir + "\\" + fName + Path.GetExtension(fpName);
                            }
                        }
                        // The loop always runs all 10000 passes but only renames while a file
                        // exists. If every candidate is taken, the last one is returned.
                        break;
                    //文件已经存在时，以下载网址作为文件名。
                    case cGlobalParas.DownloadFileDealType.AppendToEnd:
                        string miscName="";
                        if (url.StartsWith("http://", StringComparison.CurrentCultureIgnoreCase))
                        {
                            miscName=url.Substring(7,url.Length -7);
                        }
                        else
                        {
                            miscName = url;
                        }
                        miscName = miscName.Replace("/", "_");  //将外站网址中的"/"替换成"_"
                        miscName = miscName.Replace("\\", "_");
                        // Slashes, backslashes and the other characters Windows forbids in names
                        // all become '_', so the URL can serve as a single file name.
                        miscName = Regex.Replace(miscName, "[:*?\"<>|]", "_");   //端口、查询串中文件名不允许的字符
                        fpName = fDir + "\\" + miscName ;
                        break;
                }
            }
            return fpName;
        }


        /// <summary>
        /// 取服务器给出的文件名中的文件名部分，去掉目录部分及非法字符。
        /// </summary>
        private string GetLocalFileName(string name)
        {
            // Invalid path characters are removed first so Path.GetFileName receives a string it
            // accepts.
            foreach (char c in Path.GetInvalidPathChars())
            {
                name = name.Replace(c.ToString(), "");
            }
            // Keeps only the last segment, e.g. "..\\docs\\a.pdf" gives "a.pdf", so a
            // server-supplied name cannot point outside the save folder.
            name = Path.GetFileName(name);
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c.ToString(), "");
            }
            name = name.Trim();
            // A name made only of dots and spaces is rejected with "", and the caller then keeps
            // its own name.
            if (name.Trim('.', ' ') == "")
            {
                return "";
            }
            return name;
        }

        /// <summary>
        /// 将从任务获得的地址，变为格式化的地址目录。
        /// </summary>
        private string GetPathAndQuery(string FileAddress)
        {
            // Returns "" if the address is not an absolute URI, so the caller saves straight into
            // the base folder.
            string strURL = "";
            try
            {
                Uri uri = new Uri(FileAddress);
                strURL = uri.PathAndQuery;
                strURL = Regex.Replace(strURL, @"('|""|&quot;)\S*", "_");
                // Turns query characters into underscores so the text can be a folder path, e.g.
                // "/list.aspx?id=5" becomes "/list.aspx_id=5".
                strURL = Regex.Replace(strURL, "[:*?<>|]", "_");   //查询串中目录名不允许的字符
                if (strURL.StartsWith("_"))
                {
                    strURL = strURL.Substring(1, strURL.Length - 1);
                }
            }
            catch
            {
            }
            return strURL;
        }



        //添加超时处理功能
        /// <summary>
        /// 获取正则匹配的结果集。
        /// </summary>
        private MatchCollection MatchWithTimeout(string regex , string iText )
        {
            // MatchRegex runs asynchronously through the delegate while this thread sleeps in 100
            // ms steps and pumps Windows messages, so the UI stays responsive during long matches.
            RegexMatchFunc d1 = MatchRegex;
            string regexError = "";
            IAsyncResult iar  =  d1.BeginInvoke(regex , iText , out regexError , null , null );
            MatchCollection matchResult = null;
            int we = 0;
            do
            {
                Thread.Sleep(100);
                Application.DoEvents();
                if (iar.IsCompleted) 
                { 
                    break;
                }
                we ++;
            }  while ((we * 100 / 1000)   <= 30);
            if ( iar.IsCompleted   )
            {
                matchResult = d1.EndInvoke(out regexError ,iar);
            }

            // The error text comes back through the out parameter, so a bad pattern surfaces here
            // as a SoukeyException and not as an exception on the worker.
            if (regexError!="")
            {
                throw new SoukeyException(regexError);
            }
      
            return matchResult;
        }

        /// <summary>
        /// 正则匹配的回调方法。
        /// </summary>
        private MatchCollection MatchRegex(string regexString,string iText,out string errorstr)
        {
            // Matching is case-insensitive and multiline. Any exception, such as an invalid
            // pattern, is turned into an error message with a null result.
            MatchCollection result;

            try
            {
                Regex regex = new Regex(regexString, RegexOptions.IgnoreCase|RegexOptions.Multiline);
                result =  regex.Matches(iText);
                errorstr = "";
                return result;
            }
            catch (Exception exp)
            {
                errorstr = exp.Message;
                return null;
            }
        }

        /// <summary>
        /// 表示正则匹配的回调匹配类。
        /// </summary>
        private delegate MatchCollection RegexMatchFunc(string regexString , string iText  , out string errorstr);

        /// <summary>
        /// 执行跳转步骤，按跳转条件循环执行指定范围内的步骤。
        /// </summary>
        /// <param name="target">跳转步骤。</param>
        private void ProcessJump(object target)
        {
            // Sets the shared fields loopMode, startStep, endStep, opStep and isBusy, which
            // ExecuteStepRange and the rest of the control read while the range runs.
            cStepJump stepObj = (cStepJump)target;

            switch (stepObj.jType)
            {
                case cGlobal.StepJumpType.Loop:
                    loopMode = cGlobal.LoopType.ByCondition;
                    break;
                case cGlobal.StepJumpType.Jump:
                    loopMode = cGlobal.LoopType.ByCount;
                    break;
                default:
                    break;
            }
            startStep = stepObj.StartStep; 
            endStep = stepObj.EndStep;
            opStep = stepObj.OpStep;
            isBusy = true;

            // The jump step uses itself as its own output parameter.
            stepObj.OutputPara = stepObj;
            cBaseStep currStepObj = null;
            //1.判断应该执行的步骤列表。
            if (this.startStep == 1)
            {
                // The URL source is the step before startStep if it outputs a DataTable or
                // UrlAndSource, otherwise startStep itself; step 1 has no predecessor and is used
                // directly.
                currStepObj = (cBaseStep)this.currentTask.GetStepByIndex(this.startStep).Step;
            }
            else
            {
                currStepObj = (cBaseStep)this.currentTask.GetStepByIndex(this.startStep - 1).Step;
                if (currStepObj.outType != cGlobal.ParaType.DataTable && currStepObj.outType != cGlobal.ParaType.UrlAndSource)
                {
                    currStepObj = (cBaseStep)this.currentTask.GetStepByIndex(this.startStep).Step;
                }
            }
            //2.判断最终需要执行的步骤类型。
            if (currStepObj.outType != cGlobal.ParaType.DataTable && currStepObj.outType != cGlobal.ParaType.UrlAndSource)
            {
                // With no source step of either output type there is nothing to loop over, and the
                // method returns with the shared fields already set.
                return;
            }
            //3.准备执行步骤列表，在本函数执行过程中已经保持不变。
            List<string> urlLists = new List<string>();
            //4.表示输出的步骤为GetData类型。
            if (currStepObj.outType != cGlobal.ParaType.DataTable)
            {
                // Only a UrlAndSource output supplies URLs. A DataTable source leaves the list
                // empty, so the loop below does not run.
                if (currStepObj.outType == cGlobal.ParaType.UrlAndSource)
                {
                    cStepGetUrlsOutput GetUrlsOutput = (cStepGetUrlsOutput)currStepObj.OutputPara;
                    for (int h = 0; h < GetUrlsOutput.urls.Count; h++)
                    {
                        urlLists.Add(GetUrlsOutput.urls[h].url);
                    }
                }
            }
          

            // Counts passes for the current start URL. It is reset for each URL and passed to
            // every step run as the page number.
            int currPage = 0;
            //依次执行目标URL，每次执行循环时，均需要执行设置循环的步骤。
            for(int p=0;p<urlLists.Count;p++)
            {
                // isCollecting is checked before each URL and before each pass, so stopping the
                // task ends the loop without waiting for its condition.
                if (!isCollecting)
                {
                    return;
                }
                string currUrl = urlLists[p];
                currPage = 0;
                //表示跳转的执行过程，并且需要判断跳转的位置。
                while (true)
                {
                    // With SpecifyCount, the loop makes exactly SpecifyCount passes, e.g. 3 means
                    // passes 1 to 3 and a break on the 4th. Other conditions rely on a failed
                    // operation, an error or stopping.
                    currPage ++;
                    //指定次数时当执行次数达到目标值时终止..
                    if (stepObj.jCondition == cGlobal.JumpCondition.SpecifyCount && currPage > stepObj.SpecifyCount)
                    {
                        //指定次数为条件时，到达指定记录数即终止。
                        break;
                    }
                    if (!isCollecting)
                    {
                        //停止执行任务，如果不停止，将会执行死循环。
                        break;
                    }
                    try
                    {   
                        //①根据目标链接进行跳转
                        GoUrl(currUrl, string.Empty);
                        bool execResult = false;    //表示每次执行是否成功。
                        //5.1.表示跳转的起始步骤与操作步骤都相等，在This当前范围内，则需要单独执行此任务之后执行跳转操作。
                        if (this.startStep == this.opStep)
                        {
                            //②根据操作类型进行内容的获取
                            //直接操作和滚动操作通过执行操作步骤完成
                            if (stepObj.oType == cGlobal.ElemOpType.Direct || stepObj.oType == cGlobal.ElemOpType.Scroll)
                            {
                                execResult = this.ExecuteStepRange(this.opStep, this.opStep, true, this.opStep, currPage);
                            }
                            else
                            {
                                execResult = this.ApplyElementOperation(currUrl, ref currStepObj, stepObj, currPage);
                            }
                
                            // A false result, including a repeated page from
                            // ApplyElementOperation, ends paging for this URL and clears startStep
                            // and endStep.
                            if (!execResult)
                            {
                                //停止执行
                                isBusy = false;
                                startStep = 0;
                                endStep = 0;
                                break;
                            }
                            //获得最终的URL地址。
                            if (((cStepGetUrlsOutput)currStepObj.OutputPara).urls != null && ((cStepGetUrlsOutput)currStepObj.OutputPara).urls.Count > 0)
                            {
                                currUrl = ((cStepGetUrlsOutput)currStepObj.OutputPara).urls[0].url;
                            }
                            //已经获得下一个访问的地址，再执行下一步操作。
                            ExecuteStepRange(this.startStep, this.endStep, true, this.opStep, currPage);

                        }
                        else if (this.startStep < this.opStep)
                        {
                            //5.2.表示跳转的起始步骤与操作步骤不相等，在This当前范围内，则需要开始设置循环并执行下面步骤
                            if (this.endStep == this.opStep)
                            {
                                //操作步骤即结束步骤时，先执行操作步骤之前的步骤。
                                ExecuteStepRange(this.startStep, this.endStep - 1, true, this.opStep, currPage);
                                if (stepObj.oType == cGlobal.ElemOpType.Direct || stepObj.oType == cGlobal.ElemOpType.Scroll)
                                {
                                    execResult = this.ExecuteStepRange(this.opStep, this.opStep, true, this.opStep, currPage);
                                }
                                else
                                {
                                    execResult = this.ApplyElementOperation(currUrl, ref currStepObj, stepObj, currPage);
                                }

                                if (!execResult)
                                {
                                    //停止执行
                                    isBusy = false;
                                    startStep = 0;
                                    endStep = 0;
                                    break;
                                }
                            }
                            else
                            {
                                //操作步骤不是结束步骤时，先执行操作步骤之前的步骤。
                                ExecuteStepRange(this.startStep, this.opStep - 1, true, this.opStep, currPage);
                                if (stepObj.oType == cGlobal.ElemOpType.Direct || stepObj.oType == cGlobal.ElemOpType.Scroll)
                                {
                                    try
                                    {
                                        execResult = this.ExecuteStepRange(this.opStep, this.opStep, true, this.opStep, currPage);
                                    }
                                    catch (Exception)
                                    {
                                        execResult = false;
                                    }
                                }
                                else
                                {
                                    execResult = this.ApplyElementOperation(currUrl, ref currStepObj, stepObj, currPage);
                                }
                                if (!execResult)
                                {
                                    //停止执行
                                    isBusy = false;
                                    startStep = 0;
                                    endStep = 0;
                                    break;
                                }
                                //再执行操作步骤之后的步骤。
                                ExecuteStepRange(this.opStep + 1, this.endStep, true, this.opStep, currPage);
                            }
                        }
                    }
                    catch (Exception exp)
                    {
                        // ErrorJump ends this URL's loop on the first exception. IgnoreErr logs
                        // the page number and message and continues, and other conditions retry
                        // silently.
                        if (stepObj.jCondition == cGlobal.JumpCondition.ErrorJump)
                        {
                            //访问超时，停止操作
                            break;
                        }
                        if (stepObj.jCondition == cGlobal.JumpCondition.IgnoreErr && this.logHandler != null)
                        {
                            this.logHandler(this, new cExportLogEventArgs(cGlobalParas.LogType.Error, "执行第" + currPage + "页的跳转时发生异常：" + exp.Message));
                        }
                    }
                }
                // Resets paging depth after each start URL so the next URL begins from the first
                // page.
                if (pageDepth > 1)  //用于获取列表数据结束后，返回第一页继续操作
                {
                    pageDepth = 1;
                }
            }

        }



        /// <summary>
        /// 处理一条对元素的操作规则。包括获取 元素及输入对应的值。
        /// </summary>
        private bool ApplyElementOperation(string target, ref cBaseStep obj, Object analyObj, int currPage)
        {
            // analyObj must be a cStepJump. Returning false tells ProcessJump to stop paging. obj
            // is passed by ref so its output can be replaced with the new URLs.
            cStepJump executeObj = (cStepJump)analyObj;
            cStepGetUrlsOutput stepOutput = null;
            switch (executeObj.oType)
            {
                //选择相应是链接，取地址，然后进入相应页面
                case cGlobal.ElemOpType.Click:
                    //根据XPath的规则获取元素结果存储起来。
                    stepOutput = this.ClickAndCollectUrls(target, executeObj.elemXPath, string.Empty);
                    if (stepOutput == null)
                    {
                        return false;
                    }
                    //过滤重复数据。
                    if (stepOutput.urls.Count > 0 && stepOutput.urls.Count == ((cStepGetUrlsOutput)obj.OutputPara).urls.Count
                        && stepOutput.urls[0].url.ToLower() == ((cStepGetUrlsOutput)obj.OutputPara).urls[0].url.ToLower())
                    {
                        return false;
                    }
                    //将输出修改为本次数据。
                    obj.OutputPara = stepOutput;
                    break;
                case cGlobal.ElemOpType.Input:
                    InputElem xlistd = new InputElem();
                    xlistd.xPath = executeObj.elemXPath;
                    xlistd.Value = executeObj.elemValue;
                    xlistd.inputType=executeObj.inputType;
                    List<InputElem> inputValues = new System.Collections.Generic.List<InputElem>();
                    inputValues.Add(xlistd);
                    // Fills a single input given by XPath, value and input type into the current
                    // document; -1 is passed as the last argument to FillInputs.
                    this.FillInputs(this.GetDocument(), inputValues, -1);
                    
                    break;
                // Scroll and Direct are run by ProcessJump through ExecuteStepRange, so here they
                // and Bottom and Top do nothing and return true.
                case cGlobal.ElemOpType.Scroll:
                    break;
                case cGlobal.ElemOpType.Bottom:
                    break;

                case cGlobal.ElemOpType.Top:
                    break;
                case cGlobal.ElemOpType.Direct:
                    break;

            }
            return true;
        }
    
    }
}

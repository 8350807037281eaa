using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using lordaRen;
using lordaRen.Task;
using pelriVanEngine;
using pelriVanEngine.Control;
using Xunit;

namespace pelriVan.Tests
{
    /// <summary>
    /// Tasks run through conBrowser's own run against a small site on 127.0.0.1.
    /// </summary>
    public class EngineTests : IDisposable
    {
        /// <summary>
        /// Local HTTP server that answers every request through Page; helpers append paths such as
        /// "list" straight onto its Url.
        /// </summary>
        private readonly TestServer m_Server;
        /// <summary>
        /// Unique temp folder that serves both as the task folder and as the save path, so saved
        /// tasks, output files and downloads of one test stay apart from other tests'.
        /// </summary>
        private readonly string m_Work;
        /// <summary>
        /// Every log line from the runs this test starts, stored as "type:text"; assertions look
        /// for lines starting with "Error:".
        /// </summary>
        private readonly List<string> m_Log = new List<string>();
        /// <summary>
        /// Variables copied into the task by each later Run call; a test that adds one between runs
        /// makes it apply to every run after that point.
        /// </summary>
        private readonly List<cVariable> m_Variables = new List<cVariable>();
        /// <summary>
        /// Step counter shared by all runs in one test; xUnit builds a new instance per test, so
        /// numbering starts at 1 for each test but keeps counting across several Run calls within
        /// one test.
        /// </summary>
        private float m_Index;

        public EngineTests()
        {
            // The "N" format gives a 32-digit GUID without dashes, so repeated or parallel tests
            // get separate folders.
            m_Work = Path.Combine(Path.GetTempPath(), "pelriVan-" + Guid.NewGuid().ToString("N"));
            m_Server = new TestServer(Page);
        }

        public void Dispose()
        {
            m_Server.Dispose();
        }

        /// <summary>
        /// Maps a request path to the page text the engine loads; an unknown path gets an empty
        /// body. The cookie is read first so that /secret can tell whether the login session is
        /// still present.
        /// </summary>
        private static string Page(System.Net.HttpListenerRequest req)
        {
            string cookie = req.Headers["Cookie"] ?? "";
            switch (req.Url.AbsolutePath)
            {
                case "/list":
                    // /list: two rows, each with a link to an item page and a number, so li[1]
                    // gives A and 1 and li[2] gives B and 2.
                    return "<html><body><ul><li><a href='/item1'>A</a><i>1</i></li><li><a href='/item2'>B</a><i>2</i></li></ul></body></html>";
                case "/gaps":
                    // /gaps: the second row has no link, which checks that a missing node gives an
                    // empty cell instead of dropping or shifting rows.
                    return "<html><body><ul><li><a>A</a><i>1</i></li><li><i>2</i></li><li><a>C</a><i>3</i></li></ul></body></html>";
                case "/prices":
                    // /prices: ids appear in reverse order (2 then 1), so a key merge has to match
                    // by id and not by row position.
                    return "<html><body><ul><li><i>2</i><b>20</b></li><li><i>1</i><b>10</b></li></ul></body></html>";
                case "/item1":
                    return "<html><body><h1>Item A</h1></body></html>";
                case "/item2":
                    return "<html><body><h1>Item B</h1></body></html>";
                case "/login":
                    // /login: a post form with user field u, password field p and a submit input,
                    // which the Login helper addresses by these names.
                    return "<html><body><form method='post' action='/do'><input name='u'><input name='p' type='password'><input type='submit' value='go'></form></body></html>";
                case "/do":
                    // The posted body is read raw and compared as a whole, so only exactly
                    // "u=bob&p=pw", with the fields in this order and nothing else, counts as a
                    // good login.
                    string body = new StreamReader(req.InputStream).ReadToEnd();
                    // On success the returned text ends with "|sid=bob"; the login tests only pass
                    // if a later /secret request sends sid=bob in its Cookie header.
                    return body == "u=bob&p=pw" ? "<html><body>ok<script>document.cookie</script></body></html>|sid=bob" : "<html><body>bad</body></html>";
                case "/secret":
                    return "<html><body><p>" + (cookie.Contains("sid=bob") ? "welcome bob" : "who are you") + "</p></body></html>";
                case "/form":
                    // /form: a get form, so submitting it puts q and s into the /echo query; the
                    // second option shows the text b but has the value bv, which lets a test tell
                    // selection by text apart from the submitted value.
                    return "<html><body><form action='/echo'><input name='q'><select name='s'><option>a</option><option value='bv'>b</option></select><input id='go' type='submit'></form></body></html>";
                case "/echo":
                    // Echoes the raw query, leading question mark included, so tests can assert
                    // exactly what the form sent.
                    return "<html><body><p>" + req.Url.Query + "</p></body></html>";
                case "/files":
                    // /files: relative hrefs resolved against the server root, one anchor without
                    // href, one whose &amp; must be read as &, and one whose query holds a
                    // backslash path that climbs upward.
                    return "<html><body><a id=\"f\" href=\"files/report.txt\">report</a><a>none</a><a href=\"files/report.txt?x=1&amp;match=saved.txt\">saved</a>"
                        + "<a id=\"g\" href=\"files/paper.doc\">paper</a><a href=\"files/slides.pdf\">slides</a><a href=\"files/a.doc?..\\..\\..\\evil.doc\">up</a></body></html>";
                // Plain-text bodies let the download tests compare saved file contents with these
                // short strings.
                case "/files/report.txt":
                    return "report";
                case "/files/paper.doc":
                    return "paper";
                case "/files/slides.pdf":
                    return "slides";
                case "/rules":
                    // /rules: three rows of b, i, u and s cells; the first s cell holds a literal
                    // backslash-u escape, and the second b cell has spaces around it for the trim
                    // rule.
                    return "<html><body><ul><li><b>xa</b><i>1</i><u>2</u><s>\\u4e2d文</s></li><li><b> b </b><i>3</i><u>4</u><s>x</s></li><li><b>c</b><i>5</i><u>6</u><s>手机</s></li></ul></body></html>";
                case "/page":
                    // int.Parse throws when n is missing or not a number, so every /page request
                    // has to carry n.
                    int n = int.Parse(req.QueryString["n"]);
                    // Pages 1 to 4 link to page n+1 and page 5 has no link, which bounds any click
                    // loop over these pages.
                    return "<html><body><h1>Page " + n + "</h1>" + (n < 5 ? "<a id='next' href='/page?n=" + (n + 1) + "'>next</a>" : "") + "</body></html>";
            }
            return "<html><body></body></html>";
        }

        /// <summary>
        /// Wraps a step body in a cStep with the next index; jump and merge steps refer to other
        /// steps by this index, so call order decides the numbers.
        /// </summary>
        private cStep Step(cGlobal.Step type, cBaseStep step)
        {
            m_Index++;
            return new cStep { StepIndex = m_Index, StepName = type.ToString(), StepType = type, Step = step };
        }

        private cStep OpenUrl(string path)
        {
            // A plain page load of the given server path with the Normal over type, no return URL
            // and no flag.
            return Step(cGlobal.Step.OpenUrl, new cStepOpenUrl { Url = m_Server.Url + path, rUrl = "", OverType = cGlobal.PageOverType.Normal, OverFlag = "" });
        }

        /// <summary>
        /// Takes name and XPath pairs, so the argument count has to be even; GetData("a", "x", "b",
        /// "y") gives two Text rules named a and b in one step. A range such as {1-2} in the XPath
        /// yields one row per item.
        /// </summary>
        private cStep GetData(params string[] nameAndXPath)
        {
            cStepGetData d = new cStepGetData();
            // Each pair becomes one rule, and the "XPath：" prefix with its full-width colon marks
            // the rule kind inside DataRule.
            for (int i = 0; i < nameAndXPath.Length; i += 2)
                d.gDataRules.Add(new gDataRule { ruleName = nameAndXPath[i], DataRule = "XPath：" + nameAndXPath[i + 1], dType = cGlobal.GatherDataType.Text });
            return Step(cGlobal.Step.GetData, d);
        }

        private cStep Login()
        {
            // Fills u and p on /login with bob and pw, uses no verification code and clicks the
            // submit input.
            return Step(cGlobal.Step.Login, new cStepLogin { LoginUrl = m_Server.Url + "login", xPathUser = "//input[@name='u']", UserValue = "bob", xPathPwd = "//input[@name='p']", PwdValue = "pw", gVCodeType = cGlobal.GetVCodeType.NoneVCode, LoginButXPath = "//input[@type='submit']", LoginGotoUrl = "" });
        }

        /// <summary>
        /// Saves the steps, plus any variables in m_Variables, as task "t" and then runs it by
        /// folder and name, so the engine reads the task back from disk; each call overwrites "t".
        /// Tests read ResultData right after this returns.
        /// </summary>
        private conBrowser Run(params cStep[] steps)
        {
            cTask task = new cTask(m_Work) { eState = cGlobal.EditState.Add, TaskName = "t", SavePath = m_Work };
            task.steps.AddRange(steps);
            task.Variable.AddRange(m_Variables);
            task.Save();
            conBrowser browser = new conBrowser();
            // The handler is attached before the run so errors from any step can be asserted.
            browser.ExportLogEvent += (s, e) => m_Log.Add(e.lType + ":" + e.strLog);
            browser.RunTask(m_Work, "t");
            return browser;
        }

        private static string[] Column(conBrowser b, string name)
        {
            // Reads one column of the first result table as strings, keeping row order.
            return b.ResultData.Tables[0].Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();
        }

        [Fact]
        public void OpenUrlAndGetDataCollectRowsByTheEditorsListXPath()
        {
            // li[{1-2}] covers the first and second list items, one row each.
            conBrowser b = Run(OpenUrl("list"), GetData("name", "/html/body/ul/li[{1-2}]/a"));
            Assert.Equal(new[] { "A", "B" }, Column(b, "name"));
        }

        [Fact]
        public void GetUrlsCollectsTheLinksAndGetDataGathersFromEach()
        {
            // MultiUrl follows every link the ranged XPath matches, and the following GetData runs
            // on each opened page, giving one row per page.
            conBrowser b = Run(OpenUrl("list"),
                Step(cGlobal.Step.GetUrls, new cStepGetUrls { gUrlType = cGlobal.GetUrlType.MultiUrl, UrlRule = "/html/body/ul/li[{1-2}]/a", OverType = cGlobal.PageOverType.Normal }),
                GetData("title", "//h1"));
            Assert.Equal(new[] { "Item A", "Item B" }, Column(b, "title"));
        }

        [Fact]
        public void RegexAndStartEndRulesFillTheirColumnsByMatch()
        {
            // Uses the helper for the first rule, then adds more rules to the same step so all
            // columns share one set of rows.
            cStepGetData d = (cStepGetData)GetData("name", "//li[{1-2}]/a").Step;
            // The capture group takes the single word character before </a>, which is the link
            // text A or B.
            d.gDataRules.Add(new gDataRule { ruleName = "letter", DataRule = "正则表达式：>(\\w)</a>", dType = cGlobal.GatherDataType.Text });
            // RegexReplaceTrans is applied to the <i> and </i> bounds before they go into the
            // start/end rule; the test expects the text between them, the ids 1 and 2.
            d.gDataRules.Add(new gDataRule { ruleName = "id", DataRule = "起始规则：regex(" + SoukeyCommon.cTool.RegexReplaceTrans("<i>", false) + ")([数字]+?)regex(" + SoukeyCommon.cTool.RegexReplaceTrans("</i>", false) + ")", dType = cGlobal.GatherDataType.Text });
            // Between "<a" and ">" these rows hold the href attribute, which this rule does not
            // match, so each row gets an empty cell and the row is kept.
            d.gDataRules.Add(new gDataRule { ruleName = "none", DataRule = "起始规则：regex(<a)([数字]+?)regex(>)", dType = cGlobal.GatherDataType.Text });
            conBrowser b = Run(OpenUrl("list"), Step(cGlobal.Step.GetData, d));
            Assert.Equal(new[] { "A", "B" }, Column(b, "letter"));
            Assert.Equal(new[] { "1", "2" }, Column(b, "id"));
            Assert.Equal(new[] { "", "" }, Column(b, "none"));
        }

        [Fact]
        public void GetUrlsFollowsACustomListOfPickedLinks()
        {
            // Custom follows an explicit list of XPaths in list order, so listing li[2] before
            // li[1] reverses the order in which the pages are visited.
            cStepGetUrls custom = new cStepGetUrls { gUrlType = cGlobal.GetUrlType.Custom, OverType = cGlobal.PageOverType.Normal };
            custom.UrlList.AddRange(new[] { "/html/body/ul/li[2]/a", "/html/body/ul/li[1]/a" });
            conBrowser b = Run(OpenUrl("list"), Step(cGlobal.Step.GetUrls, custom), GetData("title", "//h1"));
            Assert.Equal(new[] { "Item B", "Item A" }, Column(b, "title"));
        }

        [Fact]
        public void LoginFillsTheFormAndThePageBehindItIsRead()
        {
            // Login has to come before OpenUrl("secret") so the session cookie exists when /secret
            // is requested.
            conBrowser b = Run(Login(), OpenUrl("secret"), GetData("who", "//p"));
            Assert.Equal(new[] { "welcome bob" }, Column(b, "who"));
        }

        [Fact]
        public void ClearCookieEndsTheSession()
        {
            // Same sequence with ClearCookie between login and /secret; the expected reply shows
            // the cookie is no longer sent.
            conBrowser b = Run(Login(), Step(cGlobal.Step.ClearCookie, new cStepClearCookie()), OpenUrl("secret"), GetData("who", "//p"));
            Assert.Equal(new[] { "who are you" }, Column(b, "who"));
        }

        [Fact]
        public void ElementOperationsFillSelectAndClick()
        {
            // Input operations take their targets from InputElem, so the single-element fields
            // stay empty.
            cStepOpElem fill = new cStepOpElem { opType = cGlobal.ElemOpType.Input, elemXPath = "", elemValue = "", elemIframe = "" };
            // The value contains a space to check form encoding; it reaches /echo as x+y.
            fill.InputElem.Add(new InputElem { xPath = "//form/input", Value = "x y", inputType = cGlobal.InputValueType.Value, iFrame = "" });
            conBrowser b = Run(OpenUrl("form"),
                Step(cGlobal.Step.ElementOP, fill),
                Step(cGlobal.Step.ElementOP, new cStepOpElem { opType = cGlobal.ElemOpType.Select, elemXPath = "//select", elemValue = "b", elemIframe = "" }),
                Step(cGlobal.Step.ElementOP, new cStepOpElem { opType = cGlobal.ElemOpType.Click, elemXPath = "//input[@id='go']", elemValue = "", elemIframe = "" }),
                GetData("query", "//p"));
            // Selecting by the text b submits the option value bv, and the submit click leads to
            // /echo, whose query the last step reads.
            Assert.Equal(new[] { "?q=x+y&s=bv" }, Column(b, "query"));

            // After a select there is no input page, so the fill works on the shown page and its
            // gathered variable reads the first row.
            m_Variables.Add(new cVariable { vType = cGlobal.VariableType.Gather, vName = "opt", vValue = "" });
            cStepOpElem fillOpt = new cStepOpElem { opType = cGlobal.ElemOpType.Input, elemXPath = "", elemValue = "", elemIframe = "" };
            fillOpt.InputElem.Add(new InputElem { xPath = "//form/input", Value = "{opt}", inputType = cGlobal.InputValueType.Value, iFrame = "" });
            b = Run(OpenUrl("form"), GetData("opt", "//option[2]"),
                Step(cGlobal.Step.ElementOP, new cStepOpElem { opType = cGlobal.ElemOpType.Select, elemXPath = "//select", elemValue = "b", elemIframe = "" }),
                Step(cGlobal.Step.ElementOP, fillOpt),
                Step(cGlobal.Step.ElementOP, new cStepOpElem { opType = cGlobal.ElemOpType.Click, elemXPath = "//input[@id='go']", elemValue = "", elemIframe = "" }),
                GetData("query", "//p"));
            // Tables[0] holds the opt column from the first GetData and Tables[1] holds the query;
            // opt reads b, the text of the second option, and {opt} in the fill value is replaced
            // with it, hence q=b.
            Assert.Equal("?q=b&s=bv", b.ResultData.Tables[1].Rows[0]["query"]);

            // A click on each of two input pages keeps both pages it reaches.
            cStepGetUrls twice = new cStepGetUrls { gUrlType = cGlobal.GetUrlType.Custom, OverType = cGlobal.PageOverType.Normal };
            // The same XPath twice gives two input pages from one list.
            twice.UrlList.AddRange(new[] { "/html/body/a", "/html/body/a" });
            b = Run(OpenUrl("page?n=1"), Step(cGlobal.Step.GetUrls, twice),
                Step(cGlobal.Step.ElementOP, new cStepOpElem { opType = cGlobal.ElemOpType.Click, elemXPath = "//a[@id='next']", elemValue = "", elemIframe = "" }),
                GetData("title", "//h1"));
            Assert.Equal(new[] { "Page 2", "Page 3" }, Column(b, "title"));
        }

        [Fact]
        public void JumpLoopsOverTheNextPagesUpToTheCount()
        {
            // Steps are numbered 1 OpenUrl, 2 GetData, 3 Jump, so StartStep = EndStep = 2 repeats
            // only the GetData step, with a click on the next link before each repeat;
            // SpecifyCount 2 adds two passes to the first: Page 1, then Page 2 and Page 3.
            conBrowser b = Run(OpenUrl("page?n=1"), GetData("title", "//h1"),
                Step(cGlobal.Step.JumpStep, new cStepJump { jType = cGlobal.StepJumpType.Loop, StartStep = 2, EndStep = 2, OpStep = 2, oType = cGlobal.ElemOpType.Click, elemXPath = "//a[@id='next']", elemValue = "", jCondition = cGlobal.JumpCondition.SpecifyCount, SpecifyCount = 2 }));
            Assert.Equal(new[] { "Page 1", "Page 2", "Page 3" }, Column(b, "title"));
        }

        [Fact]
        public void ALoopWithAnInputOperationTypesItsValue()
        {
            // Numbering is 1 OpenUrl, 2 Click, 3 GetData, 4 Jump. The first pass submits the form
            // with q empty and s on its first option a; the single looped pass types x into the
            // input before repeating steps 2 and 3, so the second row reads q=x.
            conBrowser b = Run(OpenUrl("form"),
                Step(cGlobal.Step.ElementOP, new cStepOpElem { opType = cGlobal.ElemOpType.Click, elemXPath = "//input[@id='go']", elemValue = "", elemIframe = "" }),
                GetData("query", "//p"),
                Step(cGlobal.Step.JumpStep, new cStepJump { jType = cGlobal.StepJumpType.Loop, StartStep = 2, EndStep = 3, OpStep = 2, oType = cGlobal.ElemOpType.Input, elemXPath = "//form/input", elemValue = "x", inputType = cGlobal.InputValueType.Value, jCondition = cGlobal.JumpCondition.SpecifyCount, SpecifyCount = 1 }));
            Assert.Equal(new[] { "?q=&s=a", "?q=x&s=a" }, Column(b, "query"));
        }

        [Fact]
        public void PauseWaitsItsInterval()
        {
            // A warm-up run comes first, so one-time start-up costs are not counted in either
            // timed run.
            Run(OpenUrl("list"));
            Stopwatch w = Stopwatch.StartNew();
            Run(OpenUrl("list"), Step(cGlobal.Step.Pause, new cStepPause { PauseMinInterval = 0.6f, PauseMaxInterval = 0.6f }));
            long paused = w.ElapsedMilliseconds;
            w.Restart();
            Run(OpenUrl("list"));
            // The pause run and the plain run differ only by the 0.6 s pause (min equals max, so
            // the pause has no random range); requiring 500 ms leaves 100 ms of slack for timing
            // noise.
            Assert.True(paused - w.ElapsedMilliseconds >= 500);
        }

        [Fact]
        public void MergeDataJoinsTwoTablesByKey()
        {
            // Numbering is 1 OpenUrl, 2 GetData, 3 OpenUrl, 4 GetData, 5 MergeData, so Data1 = 2
            // and Data2 = 4 name the two GetData steps. Rows A/1 and B/2 are joined on id with
            // 2/20 and 1/10, so A gets 10 and B gets 20.
            conBrowser b = Run(OpenUrl("list"), GetData("name", "//li[{1-2}]/a", "id", "//li[{1-2}]/i"),
                OpenUrl("prices"), GetData("id", "//li[{1-2}]/i", "price", "//li[{1-2}]/b"),
                Step(cGlobal.Step.MergeData, new cStepMergeData { MergeDataType = cGlobal.MergeType.ByPK, Data1 = 2, Data2 = 4, PK = "id" }));
            Assert.Equal(new[] { "A", "B" }, Column(b, "name"));
            Assert.Equal(new[] { "10", "20" }, Column(b, "price"));
        }

        [Fact]
        public void AMissingNodeGivesAnEmptyValueAndTheRunGoesOn()
        {
            // Three rows from /gaps, where row 2 has no a and no row has an em; the later steps
            // check that the run went on after that.
            conBrowser b = Run(OpenUrl("gaps"), GetData("name", "//li[{1-3}]/a", "price", "//li[{1-3}]/i", "none", "//li[{1-3}]/em"), OpenUrl("item1"), GetData("title", "//h1"));
            // Each row joins name, price and none with spaces, so " 2 " is the row with the
            // missing link, and the trailing space is the empty em column.
            Assert.Equal(new[] { "A 1 ", " 2 ", "C 3 " }, b.ResultData.Tables[0].Rows.Cast<DataRow>().Select(r => r["name"] + " " + r["price"] + " " + r["none"]));
            // The second GetData's table is looked up by the name "4", which is that step's
            // StepIndex.
            Assert.Equal(new[] { "Item A" }, b.ResultData.Tables["4"].Rows.Cast<DataRow>().Select(r => r["title"].ToString()));
        }

        [Fact]
        public void AFailingStepEndsTheRunWithAnErrorLogged()
        {
            // Set from the completion event's Cancel flag, which the test expects to be true after
            // a failure.
            bool failed = false;
            cTask task = new cTask(m_Work) { eState = cGlobal.EditState.Add, TaskName = "t", SavePath = m_Work };
            task.steps.Add(OpenUrl("list"));
            // /list has no button, so this click fails and the GetData after it never runs.
            task.steps.Add(Step(cGlobal.Step.ElementOP, new cStepOpElem { opType = cGlobal.ElemOpType.Click, elemXPath = "//button", elemValue = "", elemIframe = "" }));
            task.steps.Add(GetData("name", "//a"));
            task.Save();
            conBrowser b = new conBrowser();
            b.ExportLogEvent += (s, e) => m_Log.Add(e.lType + ":" + e.strLog);
            b.CompletedEvent += (s, e) => failed = e.Cancel;
            b.RunTask(m_Work, "t");
            Assert.True(failed);
            Assert.Contains(m_Log, l => l.StartsWith("Error:"));
            // No table at all: the failure ends the run before any data step produces output.
            Assert.Empty(b.ResultData.Tables);
        }

        [Fact]
        public void StoppingARunSkipsTheRemainingSteps()
        {
            bool stopped = false;
            cTask task = new cTask(m_Work) { eState = cGlobal.EditState.Add, TaskName = "t", SavePath = m_Work };
            task.steps.Add(OpenUrl("list"));
            task.steps.Add(GetData("name", "//a"));
            task.Save();
            conBrowser b = new conBrowser();
            // The first run-info event stops the task at once, so the expected outcome is a
            // stopped run with no result tables.
            b.RunInfoEvent += (s, e) => b.StopTask();
            b.StoppedEvent += (s, e) => stopped = true;
            b.RunTask(m_Work, "t");
            Assert.True(stopped);
            Assert.Empty(b.ResultData.Tables);
        }

        private cStep SaveDB(cGlobal.SaveDBType type, string conn, string table, string sql, string file)
        {
            // Connection, table and SQL are filled in only for the database tests, and fileName
            // only for the file types.
            return Step(cGlobal.Step.SaveDB, new cStepSaveDB { dbType = type, dbConn = conn, tableName = table, Sql = sql, fileName = file });
        }

        [Fact]
        public void SaveDBWritesEachFileTypeWithTheRows()
        {
            // {Date} in the file name is expected to be replaced by the current date in yyyyMMdd
            // form, which the assertion rebuilds.
            string txt = Path.Combine(m_Work, "out", "rows{Date}.txt");
            string csv = Path.Combine(m_Work, "out", "rows.csv");
            Func<string, string> file = ext => Path.Combine(m_Work, "out", "rows." + ext);
            Run(OpenUrl("list"), GetData("name", "//li[{1-2}]/a", "id", "//li[{1-2}]/i"),
                SaveDB(cGlobal.SaveDBType.SaveTxt, "", "", "", txt), SaveDB(cGlobal.SaveDBType.SaveCSV, "", "", "", csv),
                SaveDB(cGlobal.SaveDBType.SaveExcel, "", "", "", file("xls")), SaveDB(cGlobal.SaveDBType.SaveWord, "", "", "", file("docx")),
                SaveDB(cGlobal.SaveDBType.XML, "", "", "", file("xml")), SaveDB(cGlobal.SaveDBType.HTML, "", "", "", file("html")));
            // Text output is tab-separated, with a header line of column names and then one line
            // per row.
            Assert.Equal(new[] { "name\tid", "A\t1", "B\t2" }, File.ReadAllLines(txt.Replace("{Date}", DateTime.Now.ToString("yyyyMMdd"))));
            Assert.Equal(new[] { "name,id", "A,1", "B,2" }, File.ReadAllLines(csv));

            // Column 0 of rows 0 to 2 of the .xls should hold the header name and then the values
            // A and B.
            NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(File.OpenRead(file("xls"))).GetSheetAt(0);
            Assert.Equal(new[] { "name", "A", "B" }, Enumerable.Range(0, 3).Select(r => sheet.GetRow(r).GetCell(0).StringCellValue));
            // In the Word table, cell 1 of each row holds the id column: the header id, then 1 and
            // 2.
            NPOI.XWPF.UserModel.XWPFTable table = new NPOI.XWPF.UserModel.XWPFDocument(File.OpenRead(file("docx"))).Tables[0];
            Assert.Equal(new[] { "id", "1", "2" }, Enumerable.Range(0, 3).Select(r => table.GetRow(r).GetCell(1).GetText()));
            DataSet xml = new DataSet();
            // The XML output has to load back as a DataSet whose first table has the name column.
            xml.ReadXml(file("xml"));
            Assert.Equal(new[] { "A", "B" }, xml.Tables[0].Rows.Cast<DataRow>().Select(r => r["name"].ToString()));
            // HTML output writes one tr per row with one td per column.
            Assert.Contains("<tr><td>B</td><td>2</td></tr>", File.ReadAllText(file("html")));
        }

        [Fact]
        public void SaveDBWritesSqliteRowsAndLogsAFailingRow()
        {
            string db = Path.Combine(m_Work, "out", "out.db3");
            Directory.CreateDirectory(Path.GetDirectoryName(db));
            // Before the run, name is made unique and row A already exists, so inserting the
            // gathered row A fails while B goes through.
            using (var c = new Mono.Data.Sqlite.SqliteConnection("data source=" + db))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = "create table items (name varchar(10) unique, id varchar(10)); insert into items values ('A', '0')";
                cmd.ExecuteNonQuery();
            }
            // @name and @id are filled from the gathered columns of the same name, one insert per
            // row.
            Run(OpenUrl("list"), GetData("name", "//li[{1-2}]/a", "id", "//li[{1-2}]/i"),
                SaveDB(cGlobal.SaveDBType.SaveSqlite, "data source=" + db + ";user id=pelrivan", "items", "insert into items (name, id) values (@name, @id)", ""));
            using (var c = new Mono.Data.Sqlite.SqliteConnection("data source=" + db))
            {
                c.Open();
                var cmd = c.CreateCommand();
                cmd.CommandText = "select name || id from items order by name";
                var r = cmd.ExecuteReader();
                var rows = new List<string>();
                while (r.Read()) rows.Add(r.GetString(0));
                // A keeps its earlier id 0 and B is added with id 2, so the failed insert for A
                // does not stop the insert for B.
                Assert.Equal(new[] { "A0", "B2" }, rows);
            }
            // The failing row is reported as an error log line containing the marker 【0】.
            Assert.Contains(m_Log, l => l.StartsWith("Error:") && l.Contains("【0】"));
        }

        [Fact]
        public void SaveDBRunsTheStoredInsertOnMariaDB()
        {
            const string conn = "Server=127.0.0.1;Port=3306;Database=pelrivan;User ID=pelrivan;Password=pelrivan";
            using (var c = new MySqlConnector.MySqlConnection(conn))
            {
                c.Open();
                // The table is dropped first, so rows can only appear if the save step creates
                // items itself.
                new MySqlConnector.MySqlCommand("drop table if exists items", c).ExecuteNonQuery();
            }
            // The stored insert lists the columns in a different order and wraps name in concat,
            // so rows 1n-A and 2n-B show that the SQL ran as written.
            Run(OpenUrl("list"), GetData("name", "//li[{1-2}]/a", "id", "//li[{1-2}]/i"),
                SaveDB(cGlobal.SaveDBType.SaveMySql, conn, "items", "insert into items (id, name) values (@id, concat('n-', @name))", ""));
            using (var c = new MySqlConnector.MySqlConnection(conn))
            {
                c.Open();
                var r = new MySqlConnector.MySqlCommand("select concat(id, name) from items order by id", c).ExecuteReader();
                var rows = new List<string>();
                while (r.Read()) rows.Add(r.GetString(0));
                Assert.Equal(new[] { "1n-A", "2n-B" }, rows);
            }
        }

        /// <summary>
        /// Runs /rules with field rules attached to gather variables. varRules is read in threes
        /// (variable name, FieldRuleType value, rule text), and a name seen again gets its rule
        /// appended to the same variable, so rules on one column keep the given order.
        /// </summary>
        private conBrowser RunRules(params object[] varRules)
        {
            List<cVariable> vars = new List<cVariable>();
            for (int i = 0; i < varRules.Length; i += 3)
            {
                cVariable v = vars.FirstOrDefault(x => x.vName == (string)varRules[i]);
                if (v == null)
                    vars.Add(v = new cVariable { vType = cGlobal.VariableType.Gather, vName = (string)varRules[i], vValue = "" });
                // The rule type is stored as its int value, and Field repeats the variable name.
                v.varRule.Add(new Soukey.Task.cFieldRule { Field = v.vName, FieldRuleType = (int)(SoukeyResource.cGlobalParas.FieldRuleType)varRules[i + 1], FieldRule = (string)varRules[i + 2] });
            }
            cTask task = new cTask(m_Work) { eState = cGlobal.EditState.Add, TaskName = "t", SavePath = m_Work };
            task.Variable.AddRange(vars);
            task.steps.Add(OpenUrl("rules"));
            // Four columns per row, a from b, n from i, m from u and s from s, over the three list
            // items.
            task.steps.Add(GetData("a", "//li[{1-3}]/b", "n", "//li[{1-3}]/i", "m", "//li[{1-3}]/u", "s", "//li[{1-3}]/s"));
            task.Save();
            conBrowser b = new conBrowser();
            b.ExportLogEvent += (s, e) => m_Log.Add(e.lType + ":" + e.strLog);
            b.RunTask(m_Work, "t");
            return b;
        }

        [Fact]
        public void RowFilterRulesDropRows()
        {
            // Rows are xa/1/2, " b "/3/4 and c/5/6; only the third row, c, is expected to survive
            // all three rules.
            conBrowser b = RunRules("a", SoukeyResource.cGlobalParas.FieldRuleType.DataClear, "^x",
                "n", SoukeyResource.cGlobalParas.FieldRuleType.数值筛选, ">3",
                "m", SoukeyResource.cGlobalParas.FieldRuleType.DataRetain, "<%m>");
            Assert.Equal(new[] { "c" }, Column(b, "a"));

            // Splitting the first row's s value at u4e gives the backslash and 2d文; the expected
            // column lists those first and last, with the other two rows' values between them.
            b = RunRules("s", SoukeyResource.cGlobalParas.FieldRuleType.分行成列, "<反代段><u4e>");
            Assert.Equal(new[] { "\\", "x", "手机", "2d文" }, Column(b, "s"));
        }

        [Fact]
        public void TextAndEncodingRulesEditValues()
        {
            // Rules on one column run in the given order, so " b " ends as "b]" and "xa" as "xa]".
            conBrowser b = RunRules("a", SoukeyResource.cGlobalParas.FieldRuleType.GatherLessTrim, "",
                "a", SoukeyResource.cGlobalParas.FieldRuleType.增加前序字段, "[",
                "a", SoukeyResource.cGlobalParas.FieldRuleType.增加后续字段, "]",
                "a", SoukeyResource.cGlobalParas.FieldRuleType.保留前序字段, "1",
                "n", SoukeyResource.cGlobalParas.FieldRuleType.BASE64编码, "utf-8",
                "s", SoukeyResource.cGlobalParas.FieldRuleType.替换Unicode编码, "",
                "m", SoukeyResource.cGlobalParas.FieldRuleType.正则清除, "4",
                "m", SoukeyResource.cGlobalParas.FieldRuleType.替换字符串, "<替换段>6<换新段><新换段>six",
                "m", SoukeyResource.cGlobalParas.FieldRuleType.正则执行替换, "<替换段>^2$<换新段><新换段>two",
                "s", SoukeyResource.cGlobalParas.FieldRuleType.数据过滤, "default");
            Assert.Equal(new[] { "xa]", "b]", "c]" }, Column(b, "a"));
            // The n values 1, 3 and 5 encoded as UTF-8 Base64 are MQ==, Mw== and NQ==.
            Assert.Equal(new[] { "MQ==", "Mw==", "NQ==" }, Column(b, "n"));
            // The escape in the first row becomes the characters shown, x stays as it is, and the
            // data filter with "default" turns the third value into the one expected here.
            Assert.Equal(new[] { "中文", "x", "移动电话" }, Column(b, "s"));
            // For m (2, 4, 6): 4 is cleared to empty, 6 is replaced by six, and the regex ^2$
            // turns 2 into two.
            Assert.Equal(new[] { "two", "", "six" }, Column(b, "m"));
        }

        [Fact]
        public void ColumnRulesComputeFromOtherColumns()
        {
            // Multiplies the n and m cells of the same row and writes the result into m: 1*2 = 2,
            // 3*4 = 12, 5*6 = 30.
            conBrowser b = RunRules("m", SoukeyResource.cGlobalParas.FieldRuleType.数值运算, "<n>*<m>",
                "s", SoukeyResource.cGlobalParas.FieldRuleType.追加字段, "n");
            Assert.Equal(new[] { "2", "12", "30" }, Column(b, "m"));
            // Appending the n column to s turns x with n = 3 into x3.
            Assert.Equal(new[] { "\\u4e2d文1", "x3", "手机5" }, Column(b, "s"));
        }

        [Fact]
        public void DownloadAndLinkRulesSaveTheLinkedFilesUnderTheSavePath()
        {
            cStepGetData d = new cStepGetData(), links = new cStepGetData();
            // The DownLoad rule over the first three anchors keeps each absolute URL in the
            // column, empty for the anchor without href and with &amp; read as &, and saves each
            // file under the save path.
            d.gDataRules.Add(new gDataRule { ruleName = "file", DataRule = "XPath：/html/body/a[{1-3}]", dType = cGlobal.GatherDataType.DownLoad });
            // The Link rule over anchors 2 to 6 is expected to put the paper and slides files in a
            // files subfolder of the save path.
            links.gDataRules.Add(new gDataRule { ruleName = "link", DataRule = "XPath：/html/body/a[{2-6}]", dType = cGlobal.GatherDataType.Link });
            conBrowser b = Run(OpenUrl("files"), Step(cGlobal.Step.GetData, d), Step(cGlobal.Step.GetData, links));
            Assert.Equal(new[] { m_Server.Url + "files/report.txt", "", m_Server.Url + "files/report.txt?x=1&match=saved.txt" }, Column(b, "file"));
            Assert.Equal("report", File.ReadAllText(Path.Combine(m_Work, "report.txt")));
            // The third link's match=saved.txt query value is expected to decide the saved file
            // name.
            Assert.Equal("report", File.ReadAllText(Path.Combine(m_Work, "saved.txt")));
            Assert.Equal("paper", File.ReadAllText(Path.Combine(m_Work, "files", "paper.doc")));
            Assert.Equal("slides", File.ReadAllText(Path.Combine(m_Work, "files", "slides.pdf")));
            // The link with a backslash path in its query must still leave exactly one evil.doc,
            // somewhere inside the files folder tree.
            Assert.Single(Directory.GetFiles(Path.Combine(m_Work, "files"), "evil.doc", SearchOption.AllDirectories));
        }

        [Fact]
        public void DownloadFileNamesASecondCopyByTheDealTypeAndReportsEachState()
        {
            conBrowser b = new conBrowser();
            List<string> states = new List<string>();
            // Records each state change as "state:file"; only the state part is checked at the
            // end.
            b.FileDownloadedEvent += (s, e) => states.Add(e.dState + ":" + e.fName);
            string url = m_Server.Url + "files/report.txt";
            string target = Path.Combine(m_Work, "d", "report.txt");
            // Backslashes are turned into slashes before Path.GetFileName so the returned path
            // splits the same way on every platform.
            Func<SoukeyResource.cGlobalParas.DownloadFileDealType, string> download = t => Path.GetFileName(b.DownloadFile(url, m_Server.Url + "files", target, t, "", "", false, "").Replace('\\', '/'));

            Assert.Equal("report.txt", download(SoukeyResource.cGlobalParas.DownloadFileDealType.Force));
            // Force on an existing file keeps the same name.
            Assert.Equal("report.txt", download(SoukeyResource.cGlobalParas.DownloadFileDealType.Force));
            // Rename adds _0 before the extension when report.txt already exists.
            Assert.Equal("report_0.txt", download(SoukeyResource.cGlobalParas.DownloadFileDealType.Rename));
            // AppendToEnd names the file from host, port and URL path joined with underscores.
            Assert.Equal("127.0.0.1_" + new Uri(url).Port + "_files_report.txt", download(SoukeyResource.cGlobalParas.DownloadFileDealType.AppendToEnd));
            Assert.Equal("report", File.ReadAllText(Path.Combine(m_Work, "d", "report_0.txt")));
            // Port 1 is expected to refuse the connection; the failed download returns an empty
            // string and reports an Error state.
            Assert.Equal("", b.DownloadFile("http://127.0.0.1:1/x.txt", "", target, SoukeyResource.cGlobalParas.DownloadFileDealType.Force, "", "", false, ""));
            string posted = Path.Combine(m_Work, "e", "report.txt");
            // A cookie string and a charset query still return the full target path and save the
            // same content.
            Assert.Equal(posted, b.DownloadFile(url + "?charset=utf-8", "", posted, SoukeyResource.cGlobalParas.DownloadFileDealType.Force, "sid=1;", "", false, "").Replace('\\', '/'));
            Assert.Equal("report", File.ReadAllText(posted));

            // A body that fails to decode is an error, not a finished file.
            System.Net.HttpListener broken = new System.Net.HttpListener();
            // A second listener on a random port from 40000 to 49999 serves one broken reply.
            string brokenUrl = "http://127.0.0.1:" + new Random().Next(40000, 50000) + "/";
            broken.Prefixes.Add(brokenUrl);
            broken.Start();
            // Serves a single request that claims gzip but sends 64 bytes that are not a gzip
            // stream, then closes.
            new System.Threading.Thread(() => { var c = broken.GetContext(); c.Response.AddHeader("Content-Encoding", "gzip"); c.Response.OutputStream.Write(new byte[64], 0, 64); c.Response.Close(); }).Start();
            Assert.Equal("", b.DownloadFile(brokenUrl + "z.txt", "", Path.Combine(m_Work, "z", "z.txt"), SoukeyResource.cGlobalParas.DownloadFileDealType.Force, "", "", false, ""));
            broken.Close();
            // Seven downloads, each a Start followed by Completed or Error: the two Force calls,
            // Rename and AppendToEnd complete, port 1 fails, the cookie call completes and the
            // broken gzip reply fails.
            Assert.Equal(new[] { "Start", "Completed", "Start", "Completed", "Start", "Completed", "Start", "Completed", "Start", "Error", "Start", "Completed", "Start", "Error" }, states.Select(x => x.Split(':')[0]));
        }
    }
}

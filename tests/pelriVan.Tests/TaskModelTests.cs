/*
 * Checks the task model against files in a fresh temporary directory per test. A task holding one
 * of each step kind, with field values containing & and <, is saved and loaded back field by
 * field, and the index is checked on save and delete. The tests also cover that the config stores
 * the password in neither plain nor plain Base64 form, and that GetHtmlSource picks GET or POST.
 * TestServer is a small local HTTP listener that these tests and ProgramTests use to serve pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using lordaRen;
using lordaRen.Task;
using Soukey.Task;
using SoukeyCommon;
using Xunit;

namespace pelriVan.Tests
{
    public class TaskModelTests
    {
        /// <summary>
        /// A new GUID-named directory keeps each test's index and task files apart from every other
        /// test and run.
        /// </summary>
        static string NewWorkPath()
        {
            string path = Path.Combine(Path.GetTempPath(), "pelriVan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Step indexes are floats in the model, so the whole numbers passed here convert
        /// implicitly.
        /// </summary>
        static cStep Step(float index, string name, cGlobal.Step type, object step)
        {
            return new cStep { StepIndex = index, StepName = name, StepType = type, Step = step };
        }

        /// <summary>
        /// Builds a task that touches every step type once, and fills fields with &amp;, &lt; and
        /// &lt;/ul&gt;-style text so that escaping on save and unescaping on load are both
        /// exercised.
        /// </summary>
        static cTask TaskWithEveryStep(string workPath)
        {
            cTask task = new cTask(workPath);
            task.eState = cGlobal.EditState.Add;
            // The name contains & and is also the file name key used when loading the task back.
            task.TaskName = "x&y";
            task.ThreadCount = 1;
            task.SavePath = "/tmp/a&<b";
            task.rType = cGlobal.RunType.Plan;
            task.planType = cGlobal.PlanType.Weekly;
            task.RunInterval = 30;
            task.RunDayTime = "10:00:00";
            task.RunWeekly = 3;
            task.RunWeeklyTime = "11:30:00";

            cVariable v = new cVariable { vType = cGlobal.VariableType.Gather, vName = "t&<", vValue = "" };
            // Rule type 9 is stored and compared only as a number here; its text holds tag-like
            // segments that must survive the XML round trip unchanged.
            v.varRule.Add(new cFieldRule { Field = "t&<", FieldRuleType = 9, FieldRule = "<替换段>a<换新段><新换段>b" });
            task.Variable.Add(v);
            // A custom variable has no rules, and the loaded copy must come back with an empty
            // rule list, not a missing one.
            task.Variable.Add(new cVariable { vType = cGlobal.VariableType.Custom, vName = "page", vValue = "1&<2" });

            task.steps.Add(Step(1, "open&<", cGlobal.Step.OpenUrl, new cStepOpenUrl { Url = "http://127.0.0.1/a?x=1", rUrl = "r&", OverType = cGlobal.PageOverType.FlagCheck, OverFlag = "</ul>" }));
            cStepGetUrls gu = new cStepGetUrls { gUrlType = cGlobal.GetUrlType.Custom, IncludeUrl = "a=1&b=2", GetUrlStart = "s", GetUrlEnd = "e", GetUrlRegex = "a.*b", OverType = cGlobal.PageOverType.Normal, OverFlag = "<p>" };
            gu.UrlList.Add("http://127.0.0.1/1");
            gu.UrlList.Add("http://127.0.0.1/2");
            task.steps.Add(Step(2, "urls", cGlobal.Step.GetUrls, gu));
            cStepGetData gd = new cStepGetData();
            gd.gDataRules.Add(new gDataRule { ruleName = "title", DataRule = "//h1", dType = cGlobal.GatherDataType.Text });
            gd.gDataRules.Add(new gDataRule { ruleName = "i<&g", DataRule = "//img", dType = cGlobal.GatherDataType.Image });
            task.steps.Add(Step(3, "data", cGlobal.Step.GetData, gd));
            cStepOpElem op = new cStepOpElem { opType = cGlobal.ElemOpType.Input, elemXPath = "//input[1]", elemValue = "v", elemIframe = "" };
            op.InputElem.Add(new InputElem { xPath = "//input[2]", Value = "w", inputType = cGlobal.InputValueType.InnerHtml, iFrame = "f" });
            task.steps.Add(Step(4, "op", cGlobal.Step.ElementOP, op));
            task.steps.Add(Step(5, "jump", cGlobal.Step.JumpStep, new cStepJump { jType = cGlobal.StepJumpType.Loop, StartStep = 1, EndStep = 4, OpStep = 3, oType = cGlobal.ElemOpType.Click, elemXPath = "//a", elemValue = "next", inputType = cGlobal.InputValueType.Value, jCondition = cGlobal.JumpCondition.SpecifyCount, SpecifyCount = 5 }));
            task.steps.Add(Step(6, "save", cGlobal.Step.SaveDB, new cStepSaveDB { dbType = cGlobal.SaveDBType.SaveSqlite, dbConn = "data source=x.db3", tableName = "t", Sql = "insert into t values(@title)", fileName = "o&<.txt" }));
            task.steps.Add(Step(7, "pause", cGlobal.Step.Pause, new cStepPause { PauseMinInterval = 1.5f, PauseMaxInterval = 2.5f }));
            task.steps.Add(Step(8, "login", cGlobal.Step.Login, new cStepLogin { LoginUrl = "http://127.0.0.1/login", xPathUser = "//u", UserValue = "me", xPathPwd = "//p", PwdValue = "pw", gVCodeType = cGlobal.GetVCodeType.Custom, isClickVCode = true, ClickVCodeXPath = "//c", xPathVCode = "//v", xPathVCodeImg = "//i", LoginButXPath = "//b", LoginGotoUrl = "http://127.0.0.1/home" }));
            task.steps.Add(Step(9, "cookie", cGlobal.Step.ClearCookie, new cStepClearCookie()));
            task.steps.Add(Step(10, "scroll", cGlobal.Step.PageScroll, new cStepPageScroll { pScrollType = cGlobal.ScollType.ScollCustom, pScrollCount = 3, pScrollInterval = 2.5f }));
            task.steps.Add(Step(11, "merge", cGlobal.Step.MergeData, new cStepMergeData { MergeDataType = cGlobal.MergeType.ByPK, Data1 = 3, Data2 = 4, PK = "id" }));
            return task;
        }

        [Fact]
        public void SavedTaskLoadsBackWithEveryStepField()
        {
            string work = NewWorkPath();
            cTask saved = TaskWithEveryStep(work);
            // Save with EditState.Add writes the .task file and registers the name in the index.
            saved.Save();

            // The two-argument constructor loads the named task from the work path, so each
            // assertion below compares a value after a save and load.
            cTask t = new cTask(work, "x&y");
            Assert.Equal("x&y", t.TaskName);
            Assert.Equal("/tmp/a&<b", t.SavePath);
            Assert.Equal(cGlobal.RunType.Plan, t.rType);
            Assert.Equal(cGlobal.PlanType.Weekly, t.planType);
            Assert.Equal(3, t.RunWeekly);
            Assert.Equal("11:30:00", t.RunWeeklyTime);
            Assert.Equal(2, t.Variable.Count);
            Assert.Equal("t&<", t.Variable[0].vName);
            Assert.Equal("t&<", t.Variable[0].varRule[0].Field);
            Assert.Equal(9, t.Variable[0].varRule[0].FieldRuleType);
            Assert.Equal("<替换段>a<换新段><新换段>b", t.Variable[0].varRule[0].FieldRule);
            Assert.Empty(t.Variable[1].varRule);
            Assert.Equal("1&<2", t.Variable[1].vValue);
            // Steps are looked up by StepIndex, not by list position, so index 1 is the open-URL
            // step.
            Assert.Equal("open&<", t.GetStepByIndex(1).StepName);
            Assert.Equal(11, t.steps.Count);

            cStepOpenUrl open = (cStepOpenUrl)t.GetStepByIndex(1).Step;
            Assert.Equal("http://127.0.0.1/a?x=1", open.Url);
            Assert.Equal(cGlobal.PageOverType.FlagCheck, open.OverType);
            Assert.Equal("</ul>", open.OverFlag);
            Assert.Equal("r&", open.rUrl);
            cStepGetUrls gu = (cStepGetUrls)t.GetStepByIndex(2).Step;
            Assert.Equal(new List<string> { "http://127.0.0.1/1", "http://127.0.0.1/2" }, gu.UrlList);
            Assert.Equal("a.*b", gu.GetUrlRegex);
            Assert.Equal("a=1&b=2", gu.IncludeUrl);
            Assert.Equal("<p>", gu.OverFlag);
            cStepGetData gd = (cStepGetData)t.GetStepByIndex(3).Step;
            Assert.Equal(2, gd.gDataRules.Count);
            Assert.Equal("//img", gd.gDataRules[1].DataRule);
            Assert.Equal("i<&g", gd.gDataRules[1].ruleName);
            Assert.Equal(cGlobal.GatherDataType.Image, gd.gDataRules[1].dType);
            cStepOpElem op = (cStepOpElem)t.GetStepByIndex(4).Step;
            Assert.Equal(cGlobal.ElemOpType.Input, op.opType);
            Assert.Equal("//input[2]", op.InputElem[0].xPath);
            Assert.Equal(cGlobal.InputValueType.InnerHtml, op.InputElem[0].inputType);
            cStepJump jump = (cStepJump)t.GetStepByIndex(5).Step;
            Assert.Equal(cGlobal.JumpCondition.SpecifyCount, jump.jCondition);
            Assert.Equal(5, jump.SpecifyCount);
            Assert.Equal(4, jump.EndStep);
            cStepSaveDB save = (cStepSaveDB)t.GetStepByIndex(6).Step;
            Assert.Equal(cGlobal.SaveDBType.SaveSqlite, save.dbType);
            Assert.Equal("insert into t values(@title)", save.Sql);
            Assert.Equal("o&<.txt", save.fileName);
            cStepPause pause = (cStepPause)t.GetStepByIndex(7).Step;
            Assert.Equal(2.5f, pause.PauseMaxInterval);
            cStepLogin login = (cStepLogin)t.GetStepByIndex(8).Step;
            Assert.True(login.isClickVCode);
            Assert.Equal("pw", login.PwdValue);
            Assert.Equal("http://127.0.0.1/home", login.LoginGotoUrl);
            Assert.IsType<cStepClearCookie>(t.GetStepByIndex(9).Step);
            cStepPageScroll scroll = (cStepPageScroll)t.GetStepByIndex(10).Step;
            Assert.Equal(cGlobal.ScollType.ScollCustom, scroll.pScrollType);
            Assert.Equal(3, scroll.pScrollCount);
            Assert.Equal(2.5f, scroll.pScrollInterval);
            cStepMergeData merge = (cStepMergeData)t.GetStepByIndex(11).Step;
            Assert.Equal(cGlobal.MergeType.ByPK, merge.MergeDataType);
            Assert.Equal("id", merge.PK);
            Assert.Equal(4, merge.Data2);
        }

        [Fact]
        public void SaveAddsTheTaskToTheIndexAndDelTaskRemovesFileAndEntry()
        {
            string work = NewWorkPath();
            cTask task = new cTask(work) { eState = cGlobal.EditState.Add, TaskName = "one", SavePath = "" };
            // Saving the same new task twice must leave exactly one index entry, so GetCount is 1,
            // not 2.
            task.Save();
            task.Save();

            cIndex index = new cIndex(work);
            Assert.True(index.IsExist("one"));
            Assert.Equal(1, index.GetCount());
            Assert.Equal("one", index.GetTaskName(0));
            Assert.True(File.Exists(Path.Combine(work, "task", "one.task")));

            // DelTask on a separate instance works from the name alone, removing both the index
            // entry and the file.
            new cTask(work).DelTask("one");
            Assert.False(new cIndex(work).IsExist("one"));
            Assert.False(File.Exists(Path.Combine(work, "task", "one.task")));
        }

        [Fact]
        public void ConfigKeepsUserAndPassword()
        {
            string work = NewWorkPath();
            // The config is copied into the temporary directory so that the setters below write to
            // the copy and leave the shipped file unchanged.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pelriVan.config"), Path.Combine(work, "pelriVan.config"));

            cXmlSConfig config = new cXmlSConfig(work);
            config.UserName = "admin";
            // The setters persist immediately, because the file is read right after them with no
            // save call.
            config.Password = "密码pw";

            string saved = File.ReadAllText(Path.Combine(work, "pelriVan.config"));
            // The stored password must differ from both the plain text and its plain UTF-8 Base64
            // form, yet a fresh instance must read it back unchanged.
            Assert.DoesNotContain("密码pw", saved);
            Assert.DoesNotContain(Convert.ToBase64String(Encoding.UTF8.GetBytes("密码pw")), saved);
            cXmlSConfig again = new cXmlSConfig(work);
            Assert.Equal("admin", again.UserName);
            Assert.Equal("密码pw", again.Password);
        }

        [Fact]
        public void GetHtmlSourceFetchesByGetAndByPost()
        {
            // The handler echoes the method and body, so a GET returns "GET:" and a POST with
            // a=1&b=2 returns "POST:a=1&b=2".
            using (TestServer server = new TestServer(req =>
                req.HttpMethod + ":" + new StreamReader(req.InputStream).ReadToEnd()))
            {
                // An empty second argument makes GetHtmlSource send a GET; a non-empty one is sent
                // as the POST body.
                Assert.Equal("GET:", lordaRen.cTool.GetHtmlSource(server.Url + "page", ""));
                Assert.Equal("POST:a=1&b=2", lordaRen.cTool.GetHtmlSource(server.Url + "page", "a=1&b=2"));
            }
        }
    }

    /// <summary>
    /// A small HTTP server on 127.0.0.1 that answers each request with the text its handler makes;
    /// a text ending in "|name=value" also sets that cookie.
    /// </summary>
    public class TestServer : IDisposable
    {
        /// <summary>
        /// The listener is stopped in Dispose, and that ends the serving thread through the
        /// exception GetContext then throws.
        /// </summary>
        private readonly HttpListener m_Listener = new HttpListener();
        private readonly Func<HttpListenerRequest, string> m_Handler;
        public string Url { get; private set; }

        public TestServer(Func<HttpListenerRequest, string> handler)
        {
            m_Handler = handler;
            // Random.Next excludes the upper bound, so the port falls between 20000 and 39999; a
            // port already in use makes Start throw.
            int port = new Random().Next(20000, 40000);
            Url = "http://127.0.0.1:" + port + "/";
            m_Listener.Prefixes.Add(Url);
            m_Listener.Start();
            // A background thread does not keep the test process alive if Dispose is never
            // reached.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (m_Listener.IsListening)
            {
                HttpListenerContext ctx;
                // GetContext throws once the listener is closed, and returning here ends the loop
                // quietly.
                try { ctx = m_Listener.GetContext(); } catch { return; }
                // Only the text before the first | is the body, and the part after it, as
                // name=value, becomes a cookie on path /; for example "hi|sid=1" sends "hi" with
                // cookie sid=1.
                string[] page = m_Handler(ctx.Request).Split('|');
                if (page.Length > 1)
                    ctx.Response.AppendCookie(new Cookie(page[1].Split('=')[0], page[1].Split('=')[1], "/"));
                byte[] body = Encoding.UTF8.GetBytes(page[0]);
                ctx.Response.ContentType = "text/html; charset=utf-8";
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                // Closing the response sends it, so the client's request completes before the next
                // GetContext call.
                ctx.Response.Close();
            }
        }

        public void Dispose()
        {
            m_Listener.Close();
        }
    }
}

/*
 * Drives the task editor form through reflection, as a user would, and checks both its controls
 * and the task it saves. Each test saves a fresh task under a unique name in the program's folder
 * and opens frmTask on it. It then calls the form's private handlers, sets its private controls by
 * field name, and reloads the task from disk with a new cTask to check what was stored. Message
 * boxes and dialogs are modal, so answers are queued with WhenOpen or Answer before the call that
 * opens them. A Windows Forms timer then answers from inside the dialog's own message loop. Page
 * loads go through the program's GeckoWebBrowser, whose Load fetches the page before returning, so
 * checks can follow a navigation directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using lordaRen;
using lordaRen.Task;
using Xunit;

namespace pelriVan.Tests
{
    /// <summary>
    /// The task editor as the program opens it, on a task saved in the program's folder.
    /// </summary>
    public class EditorTests
    {
        /// <summary>
        /// The name is editor- plus the Guid as 32 hex digits, so no two tests share a task file.
        /// The returned name is all frmTask and the cTask constructor are given to load the task
        /// again.
        /// </summary>
        private static string NewTask(params cStep[] steps)
        {
            string name = "editor-" + Guid.NewGuid().ToString("N");
            cTask task = new cTask(AppDomain.CurrentDomain.BaseDirectory) { eState = cGlobal.EditState.Add, TaskName = name, SavePath = "" };
            task.steps.AddRange(steps);
            task.Save();
            return name;
        }

        /// <summary>
        /// Finds a private instance method by name and runs it. A name that does not exist fails
        /// here with a NullReferenceException, and anything the method throws comes back wrapped in
        /// a TargetInvocationException.
        /// </summary>
        private static void Call(frmTask f, string method, params object[] args)
        {
            typeof(frmTask).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, args);
        }

        private static T Field<T>(frmTask f, string name)
        {
            return Get<T>(f, name);
        }

        /// <summary>
        /// The field is looked up on the object's own runtime type. A private field declared only
        /// on a base class is therefore not found, and the call fails with a
        /// NullReferenceException.
        /// </summary>
        internal static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
        }

        /// <summary>
        /// Runs the action on the next form of type T that opens, as a user answering a dialog.
        /// </summary>
        internal static void WhenOpen<T>(Action<T> action, string typeName = null) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread only while a message loop runs. Here
            // that is the modal loop of the dialog that the caller's next call opens. WhenOpen
            // must therefore be called before that call, which blocks until the dialog closes.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms count. typeName narrows Form to one runtime class name, such
                // as MessageBoxForm.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (typeName == null || x.GetType().Name == typeName));
                if (form == null)
                    return;
                // The timer is stopped before the action runs, so the action runs once even if it
                // opens another form of the same type.
                timer.Stop();
                action(form);
            };
            timer.Start();
        }

        /// <summary>
        /// Clicks the element at the XPath in the editor's browser, as a pick does.
        /// </summary>
        private static void Pick(frmTask f, string xpath)
        {
            // First throws when the XPath matches nothing. No tree node or mouse is involved: the
            // pick goes straight to the handlers of the browser's DomMouseDown event.
            Gecko.GeckoWebBrowser browser = Field<Gecko.GeckoWebBrowser>(f, "MyBrowser");
            Gecko.GeckoNode node = browser.Document.EvaluateXPath(xpath).GetNodes().First();
            // DomMouseEventArgs has only an internal constructor, so it is built by reflection
            // around the node's event target. A field-like event keeps its handlers in a private
            // field of the same name, which is read and invoked directly. With no handler
            // subscribed that field is null and the call fails.
            object args = Activator.CreateInstance(typeof(Gecko.DomMouseEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { node.GetEventTarget() }, null);
            ((Delegate)typeof(Gecko.GeckoWebBrowser).GetField("DomMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(browser)).DynamicInvoke(browser, args);
        }

        /// <summary>
        /// For a radio button the value is ignored. Setting Checked in code raises CheckedChanged
        /// but not Click, so the form's control_Click handler is called as well where one exists.
        /// </summary>
        private static void Set(frmTask f, string control, object value)
        {
            object c = typeof(frmTask).GetField(control, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
            if (c is RadioButton)
            {
                ((RadioButton)c).Checked = true;
                if (typeof(frmTask).GetMethod(control + "_Click", BindingFlags.Instance | BindingFlags.NonPublic) != null)
                    Call(f, control + "_Click", c, EventArgs.Empty);
            }
            else if (c is NumericUpDown)
                ((NumericUpDown)c).Value = Convert.ToDecimal(value);
            else
                ((Control)c).Text = (string)value;
        }

        [Fact]
        public void EachStepKindsPageEditsLandInTheSavedTaskAndShowAgain()
        {
            string name = NewTask();
            using (frmTask f = new frmTask(name))
            {
                // Adds a step by its type code, then applies the edits as control name and value
                // pairs. For example, "txtUrl", url, "raCustomOverFlag", null sets the address and
                // checks that radio button. The calls below make steps 1 to 15 in order, and each
                // reloaded step is checked under that index further down.
                Action<string, object[]> add = (code, edits) =>
                {
                    Call(f, "AddStep", code);
                    for (int i = 0; i < edits.Length; i += 2)
                        Set(f, (string)edits[i], edits[i + 1]);
                };
                add("1011", new object[] { "txtUrl", "http://127.0.0.1/list?a=1&b=2", "raCustomOverFlag", null, "txtPageOverFlag", "done" });
                add("1012", new object[] { "raMultiURule", null, "txtNUrlRule", "//li/a" });
                add("1012", new object[] { "raCustomURule", null });
                // Step 3 takes its URLs from picks in a local page. The file URI is loaded through
                // the browser, and the two picks, a[2] then a[1], are expected in UrlList in the
                // same order as absolute XPaths.
                string page = Path.Combine(Path.GetTempPath(), name + ".html");
                File.WriteAllText(page, "<html><body><a href='a'>a</a><a href='b'>b</a></body></html>");
                Field<ToolStripTextBox>(f, "nUrl").Text = new Uri(page).ToString();
                Call(f, "toolMenuGO_Click", null, EventArgs.Empty);
                Call(f, "button2_Click", null, EventArgs.Empty);
                Pick(f, "//a[2]");
                Pick(f, "//a[1]");
                Call(f, "toolMenuSave_Click", null, EventArgs.Empty);
                Call(f, "toolMenuSave_Click", null, EventArgs.Empty);
                add("1012", new object[] { "raRuleGetUrls", null, "txtIncludeUrl", "item", "txtGetStart", "<ul>", "txtGetEnd", "</ul>", "txtGetRegex", "\\d" });
                add("1013", new object[] { "txtLoginUrl", "http://127.0.0.1/login", "txtUserXPath", "//input[1]", "txtUser", "bob", "txtPwdXPath", "//input[2]", "txtPwd", "pw", "txtLoginButXpath", "//button" });
                add("1014", new object[] { "txtGName", "title", "raDownloadData", null, "txtGRule", "//h1" });
                // This adds the title rule set by the add call above. The loop then adds head, num
                // and list to the same step, four rules in all, which is the 4 expected when step
                // 6 is shown again.
                Call(f, "cmdAddGData_Click", null, EventArgs.Empty);
                foreach (object[] rule in new[] { new object[] { "txtGName", "head", "raGTextData", null, "raRule", null, "txtStart", "<h1>", "txtEnd", "</h1>" }, new object[] { "txtGName", "num", "raRegex", null, "txtRegex", "\\d+" }, new object[] { "txtGName", "list", "raGatherTable", null } })
                {
                    for (int i = 0; i < rule.Length; i += 2)
                        Set(f, (string)rule[i], rule[i + 1]);
                    Call(f, "cmdAddGData_Click", null, EventArgs.Empty);
                }
                add("1015", new object[] { "raClick", null, "txtClickElem", "//a[@id='next']" });
                add("1015", new object[] { "raInput", null, "txtInputXPath", "//input", "txtInputValue", "abc" });
                Call(f, "cmdAddElemInput_Click", null, EventArgs.Empty);
                add("1015", new object[] { "raSelect", null, "txtSelectElem", "//select", "txtSelectValue", "b" });
                add("1016", new object[] { "raLoopStep", null, "udStartStep", 1, "udEndStep", 3, "udOpStep", 2, "raJumpSpecifyCount", null, "udSpecifyCount", 3 });
                // Set after the jump step's other edits. Index 2 is expected to be stored as
                // InputValueType.TextContent and to show again as index 2.
                Field<ComboBox>(f, "comJumpInputType").SelectedIndex = 2;
                add("1018", new object[] { "raSaveDB", null, "raSqlite", null, "comTableName", "items", "txtInsertSql", "insert into items values (@title)" });
                add("1022", new object[] { "raPageScrollBottom", null, "udPageScrollInterval", 5 });
                add("1023", new object[] { "raMergeDataPK", null, "nMData1", 2, "nMData2", 3, "txtPK", "id" });
                add("1020", new object[] { "udMaxPause", 3, "txtPauseStepName", "wait" });
                // A page-scroll step with no edits is expected to keep ScollMiddle.
                add("1022", new object[0]);
                Assert.True(Field<ToolStripItem>(f, "toolMenuSave").Enabled);
                Call(f, "toolMenuSave_Click", null, EventArgs.Empty);
                // The save state is kept as text in the isSave box, so it is compared as the
                // string false.
                Assert.Equal("false", Field<ToolStripTextBox>(f, "isSave").Text);
                Assert.False(Field<ToolStripItem>(f, "toolMenuSave").Enabled);
            }
            // A new cTask reads the saved task from disk, so everything below checks what was
            // written, not the editor's own objects.
            cTask t = new cTask(AppDomain.CurrentDomain.BaseDirectory, name);
            Func<int, object> step = i => t.GetStepByIndex(i).Step;
            cStepOpenUrl open = (cStepOpenUrl)step(1);
            Assert.Equal(new object[] { "http://127.0.0.1/list?a=1&b=2", cGlobal.PageOverType.FlagCheck, "done" }, new object[] { open.Url, open.OverType, open.OverFlag });
            cStepGetUrls urls = (cStepGetUrls)step(2), custom = (cStepGetUrls)step(3), rules = (cStepGetUrls)step(4);
            Assert.Equal(new object[] { cGlobal.GetUrlType.MultiUrl, "//li/a" }, new object[] { urls.gUrlType, urls.UrlRule });
            Assert.Equal(cGlobal.GetUrlType.Custom, custom.gUrlType);
            Assert.Equal(new[] { "/html[1]/body[1]/a[2]", "/html[1]/body[1]/a[1]" }, custom.UrlList);
            Assert.Equal(new object[] { cGlobal.GetUrlType.Rule, "item", "<ul>", "</ul>", "\\d" }, new object[] { rules.gUrlType, rules.IncludeUrl, rules.GetUrlStart, rules.GetUrlEnd, rules.GetUrlRegex });
            cStepLogin login = (cStepLogin)step(5);
            Assert.Equal(new[] { "http://127.0.0.1/login", "//input[1]", "bob", "//input[2]", "pw", "//button" }, new[] { login.LoginUrl, login.xPathUser, login.UserValue, login.xPathPwd, login.PwdValue, login.LoginButXPath });
            List<gDataRule> gRules = ((cStepGetData)step(6)).gDataRules;
            // Rules are compared as name, DataRule and type. The exception is a DataRule that
            // begins with 起始, which is cut to its first 15 characters: the five-character label,
            // regex( and <h1>. So only the start of the start-and-end rule is checked.
            Assert.Equal(new[] { "title XPath：//h1 DownLoad", "head 起始规则：regex(<h1>", "num 正则表达式：\\d+ Text" }, gRules.Take(3).Select(r => r.ruleName + " " + (r.DataRule.StartsWith("起始") ? r.DataRule.Substring(0, 15) : r.DataRule + " " + r.dType)));
            Assert.Equal(new object[] { cGlobal.ElemOpType.Click, "//a[@id='next']" }, new object[] { ((cStepOpElem)step(7)).opType, ((cStepOpElem)step(7)).elemXPath });
            Assert.Equal(new object[] { cGlobal.ElemOpType.Input, "//input", "abc" }, new object[] { ((cStepOpElem)step(8)).opType, ((cStepOpElem)step(8)).InputElem.Single().xPath, ((cStepOpElem)step(8)).InputElem.Single().Value });
            Assert.Equal(new object[] { cGlobal.ElemOpType.Select, "//select", "b" }, new object[] { ((cStepOpElem)step(9)).opType, ((cStepOpElem)step(9)).elemXPath, ((cStepOpElem)step(9)).elemValue });
            cStepJump jump = (cStepJump)step(10);
            Assert.Equal(new object[] { cGlobal.StepJumpType.Loop, 1, 3, 2, cGlobal.InputValueType.TextContent }, new object[] { jump.jType, jump.StartStep, jump.EndStep, jump.OpStep, jump.inputType });
            cStepSaveDB save = (cStepSaveDB)step(11);
            Assert.Equal(new object[] { cGlobal.SaveDBType.SaveSqlite, "items", "insert into items values (@title)" }, new object[] { save.dbType, save.tableName, save.Sql });
            // The scroll count was never edited, so 1 is expected as its default. The interval 5
            // comes back as the float 5f.
            Assert.Equal(new object[] { cGlobal.ScollType.ScollBottom, 1, 5f }, new object[] { ((cStepPageScroll)step(12)).pScrollType, ((cStepPageScroll)step(12)).pScrollCount, ((cStepPageScroll)step(12)).pScrollInterval });
            cStepMergeData merge = (cStepMergeData)step(13);
            Assert.Equal(new object[] { cGlobal.MergeType.ByPK, 2, 3, "id" }, new object[] { merge.MergeDataType, merge.Data1, merge.Data2, merge.PK });
            // The name is checked on the cStep and the interval on its cStepPause, where 3 is kept
            // as 3f.
            Assert.Equal(new object[] { "wait", 3f }, new object[] { t.GetStepByIndex(14).StepName, ((cStepPause)step(14)).PauseMaxInterval });
            Assert.Equal(cGlobal.ScollType.ScollMiddle, ((cStepPageScroll)step(15)).pScrollType);

            using (frmTask f = new frmTask(name))
            {
                TreeView tree = Field<TreeView>(f, "treeStep");
                // Selects the tree node keyed by the step index, loads it with EditStep, then
                // reads the control. A radio button reads as True or False, a list box as its
                // items joined by spaces, a combo box as its selected index, a list view as its
                // item count, and any other control as its text.
                Func<string, string, string> show = (node, control) =>
                {
                    tree.SelectedNode = tree.Nodes[node];
                    Call(f, "EditStep");
                    object c = Field<object>(f, control);
                    return c is RadioButton ? ((RadioButton)c).Checked.ToString() : c is ListBox ? string.Join(" ", ((ListBox)c).Items.Cast<string>()) : c is ComboBox ? ((ComboBox)c).SelectedIndex.ToString() : c is ListView ? ((ListView)c).Items.Count.ToString() : ((Control)c).Text;
                };
                // The expected values for steps 12 and 13 are their saved names, taken from the
                // reloaded task because the test never set them. The pause shows as 3.0, with one
                // decimal.
                Assert.Equal(new[] { "done", "//li/a", "/html[1]/body[1]/a[2] /html[1]/body[1]/a[1]", "item", "bob", "4", "//a[@id='next']", "1", "True", "2", "3", "insert into items values (@title)", t.GetStepByIndex(12).StepName, t.GetStepByIndex(13).StepName, "3.0", "True" },
                    new[] { show("1", "txtPageOverFlag"), show("2", "txtNUrlRule"), show("3", "listUrls"), show("4", "txtIncludeUrl"), show("5", "txtUser"), show("6", "listGData"),
                        show("7", "txtClickElem"), show("8", "listElemInput"), show("9", "raSelect"), show("10", "comJumpInputType"), show("10", "udSpecifyCount"), show("11", "txtInsertSql"), show("12", "txtPageScrollStepName"), show("13", "txtMergeDataStepName"), show("14", "udMaxPause"), show("15", "raPageScrollMiddle") });
                show("13", "txtPK");
                Assert.True(Field<TextBox>(f, "txtPK").Enabled);
                Assert.Equal(t.GetStepByIndex(10).StepName, tree.Nodes["10"].Text.Trim());
                // Only showing steps is not expected to mark the task as changed.
                Assert.NotEqual("true", Field<ToolStripTextBox>(f, "isSave").Text);

                show("6", "listGData");
                f.Show();
                // Item 1 is the head rule. Clicking it is expected to load its start-and-end rule
                // back, with raRule checked and the rule text starting with regex(.
                Field<ListView>(f, "listGData").Items[1].Selected = true;
                Call(f, "listGData_Click", null, EventArgs.Empty);
                Assert.True(Field<RadioButton>(f, "raRule").Checked);
                Assert.StartsWith("regex(", Field<TextBox>(f, "txtGRule").Text);
                // Item 0, the title rule, shows its download type in the second column.
                Assert.Equal("文件下载", Field<ListView>(f, "listGData").Items[0].SubItems[1].Text);
                // Item 3 is the list rule. Editing it with the table option checked is expected to
                // store it as ChildTable in the editor's own task.
                Field<ListView>(f, "listGData").Items[3].Selected = true;
                Call(f, "listGData_Click", null, EventArgs.Empty);
                Assert.True(Field<RadioButton>(f, "raGatherTable").Checked);
                Call(f, "cmdEditGData_Click", null, EventArgs.Empty);
                Assert.Equal(cGlobal.GatherDataType.ChildTable, ((cStepGetData)Field<cTask>(f, "m_Task").GetStepByIndex(6).Step).gDataRules[3].dType);

                // A renamed rule renames its variable and a deleted one takes it away; a list rule
                // added after a deleted one takes the next sub-step number, not a used one.
                ListView ruleList = Field<ListView>(f, "listGData");
                // Leaves only item i selected, then loads it as a click would.
                Action<int> pick = i =>
                {
                    foreach (ListViewItem item in ruleList.Items)
                        item.Selected = item.Index == i;
                    Call(f, "listGData_Click", null, EventArgs.Empty);
                };
                // Rule 2 is num, renamed to count, and rule 1 is head, deleted. The variables left
                // are title and count, so the list rule adds no variable of its own.
                pick(2);
                Set(f, "txtGName", "count");
                Call(f, "cmdEditGData_Click", null, EventArgs.Empty);
                pick(1);
                Call(f, "cmdDelGData_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "title", "count" }, Field<cTask>(f, "m_Task").Variable.Select(v => v.vName));
                Set(f, "txtGName", "l2");
                Set(f, "raGatherTable", null);
                // With head gone the rules are title, count, list and l2, so pick(2) below is the
                // list rule. Its deletion asks for a confirmation, which the queued Yes answers.
                // The sub-steps left, 6.2 and 6.3, are l2 and l3.
                Call(f, "cmdAddGData_Click", null, EventArgs.Empty);
                pick(2);
                Answer("Yes");
                Call(f, "cmdDelGData_Click", null, EventArgs.Empty);
                Set(f, "txtGName", "l3");
                Set(f, "raGatherTable", null);
                Call(f, "cmdAddGData_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "6.2", "6.3" }, tree.Nodes["6"].Nodes.Cast<TreeNode>().Select(n => n.Name));
            }
        }

        [Fact]
        public void ClosingTheEditorWithUnsavedEditsAsksWhetherToKeepThem()
        {
            // The task starts with one open-URL step. The editor then changes its address and adds
            // a jump step, so there are unsaved edits when it is closed.
            string name = NewTask(new cStep { StepIndex = 1, StepName = "open", StepType = cGlobal.Step.OpenUrl, Step = new cStepOpenUrl { Url = "http://127.0.0.1/", OverType = cGlobal.PageOverType.Normal } });
            frmTask f = new frmTask(name);
            f.Show();
            TreeView tree = Field<TreeView>(f, "treeStep");
            tree.SelectedNode = tree.Nodes["1"];
            Call(f, "EditStep");
            Field<TextBox>(f, "txtUrl").Text = "http://127.0.0.1/list";
            Call(f, "AddStep", "1016");
            // The queued No answers the box the close raises. The form is expected to stay open,
            // not disposed, with the edited address still in its box.
            Answer("No");
            f.Close();
            Assert.False(f.IsDisposed);
            Assert.Equal("http://127.0.0.1/list", Field<TextBox>(f, "txtUrl").Text);
            // Yes on exit is expected to save and close. The reloaded step 1 has the edited
            // address, and the added step 2 is a jump step starting at step 1.
            Answer("Yes");
            Call(f, "toolMenuExit_Click", null, EventArgs.Empty);
            Assert.True(f.IsDisposed);
            Assert.Equal("http://127.0.0.1/list", ((cStepOpenUrl)new cTask(AppDomain.CurrentDomain.BaseDirectory, name).GetStepByIndex(1).Step).Url);
            using (f = new frmTask(name))
            {
                tree = Field<TreeView>(f, "treeStep");
                tree.SelectedNode = tree.Nodes["2"];
                Call(f, "EditStep");
                Assert.Equal(1m, Field<NumericUpDown>(f, "udStartStep").Value);
            }
            f = new frmTask(name);
            f.Show();
            tree = Field<TreeView>(f, "treeStep");
            tree.SelectedNode = tree.Nodes["1"];
            Call(f, "EditStep");
            Field<TextBox>(f, "txtUrl").Text = "http://127.0.0.1/other";
            Call(f, "AddStep", "1016");
            // Exit here raises two boxes in turn: this handler queues Yes for the later one, then
            // clicks No on the first. The editor is expected to close without saving, so step 1
            // keeps the list address saved earlier.
            WhenOpen<Form>(box => { Answer("Yes"); box.Controls.OfType<Button>().First(c => c.Text.Contains("No")).PerformClick(); }, "MessageBoxForm");
            Call(f, "toolMenuExit_Click", null, EventArgs.Empty);
            Assert.True(f.IsDisposed);
            Assert.Equal("http://127.0.0.1/list", ((cStepOpenUrl)new cTask(AppDomain.CurrentDomain.BaseDirectory, name).GetStepByIndex(1).Step).Url);
        }

        [Fact]
        public void TwoPickedLinksMakeAListRuleThatTheTestRunGathers()
        {
            // The server answers every request with the same two-item list.
            using (TestServer server = new TestServer(r => "<html><body><ul><li><a href='/1'>A</a></li><li><a href='/2'>B</a></li></ul></body></html>"))
            {
                string name = NewTask(new cStep { StepIndex = 1, StepName = "open", StepType = cGlobal.Step.OpenUrl, Step = new cStepOpenUrl { Url = server.Url, OverType = cGlobal.PageOverType.Normal } });
                using (frmTask f = new frmTask(name))
                {
                    Field<ToolStripTextBox>(f, "nUrl").Text = server.Url;
                    Call(f, "toolMenuGO_Click", null, EventArgs.Empty);
                    Call(f, "AddStep", "1014");
                    Set(f, "txtGName", "name");
                    Set(f, "raGTextData", null);
                    Field<CheckBox>(f, "isGatherList").Checked = true;
                    // Starts picking for the rule. With isGatherList checked, the two picked links
                    // differ only in their li index, 1 and 2. They are expected to merge into one
                    // XPath with the range li[{1-2}].
                    Call(f, "butXPathGDataRule_Click", null, EventArgs.Empty);
                    Pick(f, "//li[1]/a");
                    Pick(f, "//li[2]/a");
                    Assert.Equal("/html[1]/body[1]/ul[1]/li[{1-2}]/a[1]", Field<TextBox>(f, "txtGRule").Text);
                    Call(f, "cmdAddGData_Click", null, EventArgs.Empty);
                    Call(f, "toolMenuSave_Click", null, EventArgs.Empty);
                    // The test run opens a frmGather form, and the last one open is taken as the
                    // one just started. Its name column is expected to hold A and B, one row per
                    // link in the range.
                    Call(f, "toolMenuTest_Click", null, EventArgs.Empty);
                    pelriVanEngine.frmGather g = Application.OpenForms.OfType<pelriVanEngine.frmGather>().Last();
                    Assert.Equal(new[] { "A", "B" }, ProgramTests.Rows(g, "name"));
                    g.Close();
                }
            }
        }

        [Fact]
        public void RulesAddedInTheVariableDialogReachTheTask()
        {
            string name = NewTask();
            cTask task = new cTask(AppDomain.CurrentDomain.BaseDirectory, name);
            // A gather variable named title is saved first, so the dialog has one variable row to
            // attach the rule to.
            task.Variable.Add(new cVariable { vType = cGlobal.VariableType.Gather, vName = "title", vValue = "" });
            task.Save();
            using (frmTask f = new frmTask(name))
            {
                // Queued before the menu call because the variable dialog is modal. Making row 0
                // current selects title. The row added to gridRule gives the rule type by name and
                // the pattern, and cmdOK_Click hands them back to the editor.
                WhenOpen<frmVariable>(v =>
                {
                    DataGridView vars = Get<DataGridView>(v, "gridVar"), rules = Get<DataGridView>(v, "gridRule");
                    vars.CurrentCell = vars.Rows[0].Cells[0];
                    rules.Rows.Add();
                    rules.Rows[0].Cells[0].Value = "DataClear";
                    rules.Rows[0].Cells[1].Value = "^x";
                    typeof(frmVariable).GetMethod("cmdOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(v, new object[] { null, EventArgs.Empty });
                });
                Call(f, "toolMenuVariable_Click", null, EventArgs.Empty);
                Call(f, "toolMenuSave_Click", null, EventArgs.Empty);
            }
            // The reloaded variable holds exactly one rule, with its type stored as the int of
            // FieldRuleType.DataClear.
            Soukey.Task.cFieldRule rule = new cTask(AppDomain.CurrentDomain.BaseDirectory, name).Variable.Single().varRule.Single();
            Assert.Equal(new object[] { "title", (int)SoukeyResource.cGlobalParas.FieldRuleType.DataClear, "^x" }, new object[] { rule.Field, rule.FieldRuleType, rule.FieldRule });
        }

        [Fact]
        public void TheEditorsBrowserGoesBackAndForwardAndClearsItsHistoryAndCookies()
        {
            // Each page's body is its path followed by any Cookie header the request carried. The
            // last check relies on this: after the clear, the body of /c must be /c alone.
            using (TestServer server = new TestServer(r => "<html><body>" + r.Url.AbsolutePath + (r.Headers["Cookie"] ?? "") + "</body></html>" + (r.Url.AbsolutePath == "/a" ? "|sid=1" : "")))
            using (frmTask f = new frmTask(NewTask()))
            {
                ToolStripTextBox nUrl = Field<ToolStripTextBox>(f, "nUrl");
                Action<string> go = page =>
                {
                    nUrl.Text = page;
                    Call(f, "toolMenuGO_Click", null, EventArgs.Empty);
                };
                go(server.Url + "a");
                go(server.Url + "b");
                Call(f, "toolMenuSource_Click", null, EventArgs.Empty);
                // The source window is expected to show the current page, /b.
                Assert.Contains(Application.OpenForms.Cast<Form>(), w => w is frmWebSource && w.Controls[0].Text.Contains("<body>/b"));
                Call(f, "toolMenuBack_Click", null, EventArgs.Empty);
                Assert.Equal(server.Url + "a", nUrl.Text);
                Assert.True(Field<ToolStripItem>(f, "toolMenuForward").Enabled && Field<ToolStripItem>(f, "toolMenuGO").Enabled);
                Call(f, "toolMenuForward_Click", null, EventArgs.Empty);
                Assert.Equal(server.Url + "b", nUrl.Text);
                Assert.False(Field<ToolStripItem>(f, "toolMenuForward").Enabled);

                // Clearing is expected to empty the history, so Back afterwards leaves the address
                // on /b. It is also expected to drop the cookies, so /c arrives with no Cookie
                // header.
                Call(f, "toolMenuClear_Click", null, EventArgs.Empty);
                Call(f, "toolMenuBack_Click", null, EventArgs.Empty);
                Assert.Equal(server.Url + "b", nUrl.Text);
                go(server.Url + "c");
                Assert.Equal("/c", Field<Gecko.GeckoWebBrowser>(f, "MyBrowser").Document.Body.TextContent);
            }
        }

        [Fact]
        public void ThePropertiesOfASavedWeeklyTaskKeepItsSavePathAndTime()
        {
            string name = NewTask();
            // A weekly plan on day 3 at 11:30 with its own save path is saved and read back before
            // the properties form opens on it.
            cTask task = new cTask(AppDomain.CurrentDomain.BaseDirectory, name) { SavePath = "/tmp/out", rType = cGlobal.RunType.Plan, planType = cGlobal.PlanType.Weekly, RunWeekly = 3, RunWeeklyTime = "11:30:00" };
            task.Save();
            task = new cTask(AppDomain.CurrentDomain.BaseDirectory, name);
            using (frmTaskPrty f = new frmTaskPrty(task, SoukeyResource.cGlobalParas.FormState.Modify))
            {
                f.Show();
                // OK is pressed with nothing changed. The same task object given to the form is
                // then expected to keep its path, day and time.
                typeof(frmTaskPrty).GetMethod("cmdOK_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
            }
            Assert.Equal(new object[] { "/tmp/out", 3, "11:30:00" }, new object[] { task.SavePath, task.RunWeekly, task.RunWeeklyTime });
        }

        /// <summary>
        /// Answers the next message box with the button whose text contains the given word.
        /// </summary>
        internal static void Answer(string button)
        {
            // First throws inside the tick when no button's text contains the word. Like every
            // WhenOpen use, this must be called before the call that opens the box.
            WhenOpen<Form>(box => box.Controls.OfType<Button>().First(c => c.Text.Contains(button)).PerformClick(), "MessageBoxForm");
        }

        [Fact]
        public void MovingAndDeletingStepsRenumbersThemWithTheirSubSteps()
        {
            Func<float, string, cStep> pause = (i, n) => new cStep { StepIndex = i, StepName = n, StepType = cGlobal.Step.Pause, Step = new cStepPause() };
            // Steps 1, then 2 with 2.1, then 3 with 3.1 and 3.2, then 4 to 12 from
            // Enumerable.Range(4, 9). That makes fifteen pause steps, twelve of them top-level.
            string name = NewTask(new[] { pause(1, "open"), pause(2, "wait"), pause(2.1f, "w1"), pause(3, "end"), pause(3.1f, "e1"), pause(3.2f, "e2") }.Concat(Enumerable.Range(4, 9).Select(i => pause(i, "步骤" + i))).ToArray());
            using (frmTask f = new frmTask(name))
            {
                TreeView tree = Field<TreeView>(f, "treeStep");
                tree.SelectedNode = tree.Nodes["3"];
                // Moving step 3 up swaps it with step 2, and its sub-steps go with it. e1 and e2
                // become 2.1 and 2.2, and the number in their text is renewed as well.
                Call(f, "toolMenuUpStep_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "2.1 循环结束步骤2.1：e1", "2.2 循环结束步骤2.2：e2" }, tree.Nodes["2"].Nodes.Cast<TreeNode>().Select(n => n.Name + " " + n.Text));
                tree.SelectedNode = tree.Nodes["1"];
                // Moving step 1 down puts open at 2 and end, with its sub-steps, at 1. The min
                // pause set next is expected to be stored on open, now step 2.
                Call(f, "toolMenuDownStep_Click", null, EventArgs.Empty);
                Set(f, "udMinPause", 2);
                tree.SelectedNode = tree.Nodes["1"].Nodes[0];
                // The Yes answers the first message box that opens, whichever of the delete calls
                // below raises it. The selected sub-step 1.1 is expected to survive both the
                // Delete key and the menu delete, since node 1 still holds 1.1 and 1.2 afterwards.
                Answer("Yes");
                Call(f, "treeStep_KeyDown", null, new KeyEventArgs(Keys.Delete));
                Call(f, "rmenuDelStep_Click", null, EventArgs.Empty);
                tree.SelectedNode = tree.Nodes["3"];
                // Deleting step 3, wait with its sub-step, removes two of the fifteen steps,
                // leaving 13. It moves top-level steps 4 to 12 down to 3 to 11, so 11 is the last
                // top-level node.
                Call(f, "toolMenuDelStep_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "1 1.1,1.2", "2 ", "3 " }, tree.Nodes.Cast<TreeNode>().Take(3).Select(n => n.Name + " " + string.Join(",", n.Nodes.Cast<TreeNode>().Select(c => c.Name))));
                Assert.Equal("步骤11", tree.Nodes["11"].Text);
            }
            cTask t = new cTask(AppDomain.CurrentDomain.BaseDirectory, name);
            // Sorting by the float StepIndex gives 1, 1.1, 1.2, 2, 3. The step first at 4 keeps
            // its name 步骤4 at index 3.
            Assert.Equal(new[] { "1 end", "1.1 e1", "1.2 e2", "2 open", "3 步骤4" }, t.steps.OrderBy(s => s.StepIndex).Take(5).Select(s => s.StepIndex + " " + s.StepName));
            Assert.Equal(new object[] { 13, 2f }, new object[] { t.steps.Count, ((cStepPause)t.GetStepByIndex(2).Step).PauseMinInterval });
        }
    }
}

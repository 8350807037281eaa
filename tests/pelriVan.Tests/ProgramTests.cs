/*
 * Drives the task tree window the way the application does, and checks that the tree's menu
 * actions reach the task files and the index on disk. Tree wires Program's private static handlers
 * onto the tree's events through reflection, and Menu calls the tree's private click handlers
 * directly. Log and Rows pump the message loop until a gather window's run ends, and
 * frmTaskTests-style helpers in EditorTests find private controls and answer dialogs. Every test
 * writes into the shared application base directory and uses GUID-suffixed task names so its tasks
 * do not collide with others already there.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lordaRen;
using lordaRen.Task;
using pelriVanEngine;
using Xunit;

namespace pelriVan.Tests
{
    /// <summary>
    /// The task tree as Program joins it: its requests go to Program's handler.
    /// </summary>
    public class ProgramTests
    {
        /// <summary>
        /// Tasks are saved under the test's base directory because the tree built by Tree lists the
        /// index found there.
        /// </summary>
        private static readonly string Work = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Builds the tree window and binds the same private static Program handlers as the
        /// application, so the menu actions run the real open, edit and run paths; Show must come
        /// after binding so any event raised while loading is already handled.
        /// </summary>
        private static frmTreeMenu Tree()
        {
            frmTreeMenu tree = new frmTreeMenu();
            Type program = typeof(frmTreeMenu).Assembly.GetType("pelriVan.Program");
            tree.ExcuteFunction += (EventHandler<ExcuteFunctionEvent>)Delegate.CreateDelegate(typeof(EventHandler<ExcuteFunctionEvent>), program.GetMethod("tree_ExcuteFunction", BindingFlags.Static | BindingFlags.NonPublic));
            tree.TreeNodeDoubleClick += (EventHandler<TreeNodeDoubleClick>)Delegate.CreateDelegate(typeof(EventHandler<TreeNodeDoubleClick>), program.GetMethod("tree_TreeNodeDoubleClick", BindingFlags.Static | BindingFlags.NonPublic));
            tree.Show();
            return tree;
        }

        /// <summary>
        /// Calls a private handler by its name with a null sender and empty args, as if the menu
        /// item or tree event had fired.
        /// </summary>
        private static void Menu(frmTreeMenu tree, string item)
        {
            typeof(frmTreeMenu).GetMethod(item, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Waits for the run in the gather window to end and gives its log.
        /// </summary>
        internal static string[] Log(frmGather g)
        {
            ListBox log = EditorTests.Get<ListBox>(g, "m_Log");
            Stopwatch w = Stopwatch.StartNew();
            // The run is driven by the UI thread, so DoEvents keeps pumping messages while waiting
            // for the end-of-run log line; after 20000 ms the log is returned as it stands, and
            // the caller's assertion then fails.
            while (w.ElapsedMilliseconds < 20000 && !log.Items.Cast<string>().Any(l => l.Contains("任务运行结束")))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return log.Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Waits for the run first, so the grid holds every collected row before its cells in the
        /// named column are read as text.
        /// </summary>
        internal static string[] Rows(frmGather g, string column)
        {
            Log(g);
            return EditorTests.Get<DataGridView>(g, "m_Data").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        [Fact]
        public void TheTreeListsTheIndexAndAddsOpensAndDeletesTasks()
        {
            // Two fresh names: one task exists before the tree opens, and the other is created
            // through the Add menu.
            string old = "tree-" + Guid.NewGuid().ToString("N"), name = "tree-" + Guid.NewGuid().ToString("N");
            new cTask(Work) { eState = cGlobal.EditState.Add, TaskName = old, SavePath = "" }.Save();
            frmTreeMenu tree = Tree();
            TreeView view = EditorTests.Get<TreeView>(tree, "treeMenu");
            Assert.NotNull(view.Nodes["root"].Nodes[old]);

            bool refused = false;
            // The callback runs when the property dialog opens: the first OK click, made before a
            // name is typed, must leave DialogResult at None, and the second, with the new name,
            // is accepted.
            EditorTests.WhenOpen<frmTaskPrty>(f =>
            {
                MethodInfo ok = typeof(frmTaskPrty).GetMethod("cmdOK_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                EditorTests.Answer("OK");
                ok.Invoke(f, new object[] { null, EventArgs.Empty });
                refused = f.DialogResult == DialogResult.None;
                EditorTests.Get<TextBox>(f, "txtTName").Text = name;
                ok.Invoke(f, new object[] { null, EventArgs.Empty });
            });
            Menu(tree, "rMenuAdd_Click");
            Assert.True(refused);
            Assert.True(new cIndex(Work).IsExist(name) && File.Exists(Path.Combine(Work, "task", name + ".task")));
            // Edit and double-click on the root open no editor, while on the old task each opens
            // one, so together with the editor Add leaves open the forms are expected in the order
            // name, old, old.
            foreach (TreeNode node in new[] { view.Nodes["root"], view.Nodes["root"].Nodes[old] })
            {
                view.SelectedNode = node;
                Menu(tree, "rMenuEdit_Click");
                Menu(tree, "treeMenu_DoubleClick");
            }
            Assert.Equal(new[] { name, old, old }, Application.OpenForms.OfType<frmTask>().Select(f => EditorTests.Get<cTask>(f, "m_Task").TaskName));
            foreach (frmTask editor in Application.OpenForms.OfType<frmTask>().ToArray())
                editor.Close();

            // Delete is confirmed with "Yes", and it must remove the index entry, the .task file
            // and the tree node.
            view.SelectedNode = view.Nodes["root"].Nodes[name];
            EditorTests.Answer("Yes");
            Menu(tree, "rMenuDel_Click");
            Assert.False(new cIndex(Work).IsExist(name) || File.Exists(Path.Combine(Work, "task", name + ".task")));
            Assert.Null(view.Nodes["root"].Nodes[name]);
            tree.Close();
        }

        [Fact]
        public void RunTaskFromTheTreeShowsTheRowsOrTheReasonItCannotRun()
        {
            using (TestServer server = new TestServer(r => "<html><body><h1>Hello</h1></body></html>"))
            {
                string name = "run-" + Guid.NewGuid().ToString("N"), old = "old-" + Guid.NewGuid().ToString("N");
                cTask task = new cTask(Work) { eState = cGlobal.EditState.Add, TaskName = name, SavePath = "" };
                // A task that opens the local page and collects the h1 text into a column called
                // title.
                task.steps.Add(new cStep { StepIndex = 1, StepName = "open", StepType = cGlobal.Step.OpenUrl, Step = new cStepOpenUrl { Url = server.Url, OverType = cGlobal.PageOverType.Normal } });
                cStepGetData data = new cStepGetData();
                data.gDataRules.Add(new gDataRule { ruleName = "title", DataRule = "XPath：//h1", dType = cGlobal.GatherDataType.Text });
                task.steps.Add(new cStep { StepIndex = 2, StepName = "data", StepType = cGlobal.Step.GetData, Step = data });
                task.Save();
                new cTask(Work) { eState = cGlobal.EditState.Add, TaskName = old, SavePath = "" }.Save();
                string file = Path.Combine(Work, "task", old + ".task");
                // Replaces the version element that Save writes with the current CONFIG value, so
                // this task file no longer carries the version the loader expects.
                File.WriteAllText(file, File.ReadAllText(file).Replace("<version>" + lordaRen.Properties.Resources.CONFIG + "</version>", "<version>0.5</version>"));

                frmTreeMenu tree = Tree();
                TreeView view = EditorTests.Get<TreeView>(tree, "treeMenu");
                // With only the root selected, Run has no task to start and opens no gather
                // window.
                view.SelectedNode = view.Nodes["root"];
                Menu(tree, "rMenuRun_Click");
                Assert.Empty(Application.OpenForms.OfType<frmGather>());

                // A right click on the task, with the root still selected, runs that task.
                typeof(frmTreeMenu).GetMethod("treeMenu_NodeMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { view, new TreeNodeMouseClickEventArgs(view.Nodes["root"].Nodes[name], MouseButtons.Right, 1, 0, 0) });
                Menu(tree, "rMenuRun_Click");
                frmGather g = Application.OpenForms.OfType<frmGather>().Single();
                Assert.Equal(new[] { "Hello" }, Rows(g, "title"));
                g.Close();

                // The rewritten task still opens a gather window, but its log holds the message
                // that the document is not a task file instead of rows.
                view.SelectedNode = view.Nodes["root"].Nodes[old];
                Menu(tree, "rMenuRun_Click");
                g = Application.OpenForms.OfType<frmGather>().Single();
                Assert.Contains(Log(g), l => l.Contains("当前文档不属于Task任务文件类型"));
                g.Close();
                tree.Close();
            }
        }
    }
}

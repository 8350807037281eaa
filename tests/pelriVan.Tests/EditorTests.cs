using System;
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
        private static string NewTask(params cStep[] steps)
        {
            string name = "editor-" + Guid.NewGuid().ToString("N");
            cTask task = new cTask(AppDomain.CurrentDomain.BaseDirectory) { eState = cGlobal.EditState.Add, TaskName = name, SavePath = "" };
            task.steps.AddRange(steps);
            task.Save();
            return name;
        }

        private static void Call(frmTask f, string method, params object[] args)
        {
            typeof(frmTask).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, args);
        }

        private static T Field<T>(frmTask f, string name)
        {
            return (T)typeof(frmTask).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        [Fact]
        public void AStepAddedAndEditedIsSavedAndLoadsBack()
        {
            string name = NewTask(new cStep { StepIndex = 1, StepName = "open", StepType = cGlobal.Step.OpenUrl, Step = new cStepOpenUrl { Url = "http://127.0.0.1/", OverType = cGlobal.PageOverType.Normal } });
            using (frmTask f = new frmTask(name))
            {
                ToolStripTextBox isSave = Field<ToolStripTextBox>(f, "isSave");
                Assert.Equal(new[] { "1" }, Field<TreeView>(f, "treeStep").Nodes.Cast<TreeNode>().Select(n => n.Name));

                Call(f, "AddStep", "1020");
                Assert.Equal("true", isSave.Text);
                Assert.True(Field<ToolStripItem>(f, "toolMenuSave").Enabled);
                Field<NumericUpDown>(f, "udMaxPause").Value = 3;
                Field<TextBox>(f, "txtPauseStepName").Text = "wait";

                Call(f, "toolMenuSave_Click", null, EventArgs.Empty);
                Assert.Equal("false", isSave.Text);
                Assert.False(Field<ToolStripItem>(f, "toolMenuSave").Enabled);
            }
            cTask t = new cTask(AppDomain.CurrentDomain.BaseDirectory, name);
            cStep pause = t.GetStepByIndex(2);
            Assert.Equal(cGlobal.Step.Pause, pause.StepType);
            Assert.Equal("wait", pause.StepName);
            Assert.Equal(3f, ((cStepPause)pause.Step).PauseMaxInterval);
        }

        [Fact]
        public void ViewingAStepLeavesTheTaskSavedAndAnEditMarksItUnsaved()
        {
            string name = NewTask(new cStep { StepIndex = 1, StepName = "open", StepType = cGlobal.Step.OpenUrl, Step = new cStepOpenUrl { Url = "http://127.0.0.1/", OverType = cGlobal.PageOverType.Normal } });
            using (frmTask f = new frmTask(name))
            {
                ToolStripTextBox isSave = Field<ToolStripTextBox>(f, "isSave");
                TreeView tree = Field<TreeView>(f, "treeStep");
                tree.SelectedNode = tree.Nodes["1"];
                Call(f, "EditStep");
                Assert.Equal("http://127.0.0.1/", Field<TextBox>(f, "txtUrl").Text);
                Assert.NotEqual("true", isSave.Text);
                Assert.False(Field<ToolStripItem>(f, "toolMenuSave").Enabled);
                FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(f, "frmTask_FormClosing", f, closing);
                Assert.False(closing.Cancel);

                Field<TextBox>(f, "txtUrl").Text = "http://127.0.0.1/list";
                Assert.Equal("true", isSave.Text);
                Assert.True(Field<ToolStripItem>(f, "toolMenuSave").Enabled);
            }
        }

        [Fact]
        public void TheEditorsBrowserGoesToAnAddressAndBackAndForward()
        {
            using (TestServer server = new TestServer(r => "<html><body>" + r.Url.AbsolutePath + "</body></html>"))
            using (frmTask f = new frmTask(NewTask()))
            {
                ToolStripTextBox nUrl = Field<ToolStripTextBox>(f, "nUrl");
                foreach (string page in new[] { "a", "b", "not an address" })
                {
                    nUrl.Text = page == "not an address" ? page : server.Url + page;
                    Call(f, "toolMenuGO_Click", null, EventArgs.Empty);
                }
                Call(f, "toolMenuBack_Click", null, EventArgs.Empty);
                Assert.Equal(server.Url + "a", nUrl.Text);
                Call(f, "toolMenuForward_Click", null, EventArgs.Empty);
                Assert.Equal(server.Url + "b", nUrl.Text);
            }
        }

        [Fact]
        public void MovingStepsUpAndDownRenumbersThemWithTheirSubSteps()
        {
            Func<float, string, cStep> pause = (i, n) => new cStep { StepIndex = i, StepName = n, StepType = cGlobal.Step.Pause, Step = new cStepPause() };
            string name = NewTask(pause(1, "open"), pause(2, "wait"), pause(2.1f, "w1"), pause(3, "end"), pause(3.1f, "e1"), pause(3.2f, "e2"));
            using (frmTask f = new frmTask(name))
            {
                TreeView tree = Field<TreeView>(f, "treeStep");
                tree.SelectedNode = tree.Nodes["3"];
                Call(f, "toolMenuUpStep_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "2.1", "2.2" }, tree.Nodes["2"].Nodes.Cast<TreeNode>().Select(n => n.Name));
                tree.SelectedNode = tree.Nodes["1"];
                Call(f, "toolMenuDownStep_Click", null, EventArgs.Empty);
                Call(f, "toolMenuSave_Click", null, EventArgs.Empty);
            }
            cTask t = new cTask(AppDomain.CurrentDomain.BaseDirectory, name);
            Assert.Equal(new[] { "1 end", "1.1 e1", "1.2 e2", "2 open", "3 wait", "3.1 w1" }, t.steps.OrderBy(s => s.StepIndex).Select(s => s.StepIndex + " " + s.StepName));
        }
    }
}

/*
 * Entry point of the task editor: it opens the task tree window and answers its two events. A
 * double click or an edit request on any node except root opens that task's editor. A new-task
 * request shows the property dialog and saves the task only on OK. A run request starts the gather
 * window on the named task. Both folder paths come from the application base directory.
 */
using System;
using System.Windows.Forms;
using lordaRen;
using lordaRen.Task;
using SoukeyResource;

namespace pelriVan
{
    static class Program
    {
        /// <summary>
        /// 浏览器运行库目录
        /// </summary>
        public static string g_xulPath = getPrjPath() + "xulrunner";

        /// <summary>
        /// 程序目录，以目录分隔符结尾
        /// </summary>
        public static string getPrjPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            frmTreeMenu tree = new frmTreeMenu();
            tree.ExcuteFunction += new EventHandler<ExcuteFunctionEvent>(tree_ExcuteFunction);
            tree.TreeNodeDoubleClick += new EventHandler<TreeNodeDoubleClick>(tree_TreeNodeDoubleClick);
            Application.Run(tree);
        }

        static void tree_TreeNodeDoubleClick(object sender, TreeNodeDoubleClick e)
        {
            // root is the top node of the tree, not a task, so it never opens an editor.
            if (e.Node != null && e.Node.Name != "root")
                new frmTask(e.Node.Name).Show();
        }

        static void tree_ExcuteFunction(object sender, ExcuteFunctionEvent e)
        {
            frmTreeMenu tree = (frmTreeMenu)sender;
            switch (e.FunctionName)
            {
                case "newTask":
                    cTask task = new cTask(getPrjPath());
                    task.eState = cGlobal.EditState.Add;
                    frmTaskPrty f = new frmTaskPrty(task, cGlobalParas.FormState.Normal);
                    // The result is read before Dispose. On anything but OK, the task is dropped
                    // unsaved and the tree stays unchanged.
                    DialogResult result = f.ShowDialog(tree);
                    f.Dispose();
                    if (result != DialogResult.OK)
                        return;
                    task.Save();
                    tree.AddNewTask(task.TaskName);
                    new frmTask(task.TaskName).Show();
                    break;
                case "editTask":
                    // Args[0] holds the selected node's name.
                    if ((string)e.Args[0] != "root")
                        new frmTask((string)e.Args[0]).Show();
                    break;
                case "delTask":
                    tree.DelTask();
                    break;
                case "RunTask":
                    if ((string)e.Args[0] == "root")
                        break;
                    pelriVanEngine.frmGather gather = new pelriVanEngine.frmGather(getPrjPath(), g_xulPath, 0);
                    gather.Show();
                    // For RunTask, Args[1] must be a cGlobal.RunType. The window is shown before
                    // the task starts.
                    gather.StartTask((string)e.Args[0], (cGlobal.RunType)e.Args[1]);
                    break;
            }
        }
    }
}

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
            tree.ExcuteFunction += (s, e) => ExcuteFunction(tree, e);
            tree.TreeNodeDoubleClick += (s, e) =>
            {
                if (e.Node != null && e.Node.Name != "root")
                    new frmTask(e.Node.Name).Show();
            };
            Application.Run(tree);
        }

        static void ExcuteFunction(frmTreeMenu tree, ExcuteFunctionEvent e)
        {
            switch (e.FunctionName)
            {
                case "newTask":
                    cTask task = new cTask(getPrjPath());
                    task.eState = cGlobal.EditState.Add;
                    using (frmTaskPrty f = new frmTaskPrty(task, cGlobalParas.FormState.Normal))
                    {
                        if (f.ShowDialog(tree) != DialogResult.OK)
                            return;
                    }
                    task.Save();
                    tree.AddNewTask(task.TaskName);
                    new frmTask(task.TaskName).Show();
                    break;
                case "editTask":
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
                    gather.StartTask((string)e.Args[0], (cGlobal.RunType)e.Args[1]);
                    break;
            }
        }
    }
}

/*
 * A window that hosts a conBrowser control to run a named task, showing log lines in a list and
 * the collected table in a grid. StartTask stores the name and queues RunTask with BeginInvoke, so
 * the run starts on the UI thread once the current message is handled. The browser's events then
 * feed AddLog and ShowData, and the started, completed and stopped events enable or disable the
 * Stop button. Both the Stop button and closing the window call StopTask.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lordaRen;
using pelriVanEngine.Control;

namespace pelriVanEngine
{
    /// <summary>
    /// 运行任务的窗口：浏览器、运行日志与采集到的数据
    /// </summary>
    public class frmGather : Form
    {
        private string m_PrjPath;
        private string m_TaskName;
        private conBrowser m_Browser;
        private ToolStrip m_Tool;
        private ToolStripButton m_Stop;
        private ListBox m_Log;
        private DataGridView m_Data;

        public frmGather(string prjPath, string xulPath, int mode)
        {
            m_PrjPath = prjPath;
            this.InitializeComponent();
        }

        /// <summary>
        /// 运行任务；窗口显示后在消息循环中开始执行
        /// </summary>
        public void StartTask(string taskName, cGlobal.RunType runType)
        {
            m_TaskName = taskName;
            this.Text = "采集任务：" + taskName;
            // BeginInvoke needs the window handle, so calling StartTask before the form is created
            // throws InvalidOperationException.
            this.BeginInvoke(new MethodInvoker(this.RunTask));
        }

        private void RunTask()
        {
            m_Browser.RunTask(m_PrjPath, m_TaskName);
        }

        private void ShowData()
        {
            //合并数据后表格增加了列，重新绑定才显示
            m_Data.DataSource = null;
            // Only the first table of ResultData is shown; an empty DataSet leaves the grid
            // unbound.
            if (m_Browser.ResultData.Tables.Count > 0)
                m_Data.DataSource = m_Browser.ResultData.Tables[0];
        }

        private void AddLog(string text)
        {
            m_Log.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + text);
            // Moving TopIndex to the last item keeps the newest line in view.
            m_Log.TopIndex = m_Log.Items.Count - 1;
        }

        private void m_Stop_Click(object sender, EventArgs e)
        {
            m_Browser.StopTask();
        }

        private void m_Browser_ExportLog(object sender, cExportLogEventArgs e)
        {
            AddLog(e.strLog);
        }

        private void m_Browser_RunInfo(object sender, cTaskRunStateArgs e)
        {
            AddLog(e.Info);
        }

        private void m_Browser_FileDownloaded(object sender, cDownloadFileArgs e)
        {
            AddLog(e.dState + "：" + e.fName);
        }

        private void m_Browser_gData(object sender, GDataArgs e)
        {
            ShowData();
        }

        private void m_Browser_Started(object sender, cTaskEventArgs e)
        {
            m_Stop.Enabled = true;
            AddLog("开始运行任务：" + e.TaskName);
        }

        private void m_Browser_Completed(object sender, cTaskEventArgs e)
        {
            m_Stop.Enabled = false;
            ShowData();
            AddLog("任务运行结束：" + e.TaskName);
        }

        private void m_Browser_Stopped(object sender, cTaskEventArgs e)
        {
            m_Stop.Enabled = false;
            ShowData();
            AddLog("任务已停止：" + e.TaskName);
        }

        private void frmGather_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing stops the task but does not cancel the close.
            m_Browser.StopTask();
        }

        /// <summary>
        /// Docked controls are laid out in reverse order of adding, so the toolbar and browser take
        /// the top, the log takes the bottom, and the grid, added first, fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_Browser = new conBrowser();
            this.m_Tool = new ToolStrip();
            this.m_Stop = new ToolStripButton();
            this.m_Log = new ListBox();
            this.m_Data = new DataGridView();
            this.SuspendLayout();

            this.m_Stop.Text = "停止";
            this.m_Stop.Click += new EventHandler(this.m_Stop_Click);
            this.m_Tool.Items.Add(this.m_Stop);

            this.m_Browser.Dock = DockStyle.Top;
            this.m_Browser.Height = 260;
            this.m_Browser.ExportLogEvent += new EventHandler<cExportLogEventArgs>(this.m_Browser_ExportLog);
            this.m_Browser.RunInfoEvent += new EventHandler<cTaskRunStateArgs>(this.m_Browser_RunInfo);
            this.m_Browser.FileDownloadedEvent += new EventHandler<cDownloadFileArgs>(this.m_Browser_FileDownloaded);
            this.m_Browser.gData += new EventHandler<GDataArgs>(this.m_Browser_gData);
            this.m_Browser.StartedEvent += new EventHandler<cTaskEventArgs>(this.m_Browser_Started);
            this.m_Browser.CompletedEvent += new EventHandler<cTaskEventArgs>(this.m_Browser_Completed);
            this.m_Browser.StoppedEvent += new EventHandler<cTaskEventArgs>(this.m_Browser_Stopped);

            this.m_Log.Dock = DockStyle.Bottom;
            this.m_Log.Height = 140;

            this.m_Data.Dock = DockStyle.Fill;
            this.m_Data.ReadOnly = true;
            this.m_Data.AllowUserToAddRows = false;

            this.ClientSize = new Size(900, 650);
            this.Controls.Add(this.m_Data);
            this.Controls.Add(this.m_Log);
            this.Controls.Add(this.m_Browser);
            this.Controls.Add(this.m_Tool);
            this.Text = "采集任务";
            this.FormClosing += new FormClosingEventHandler(this.frmGather_FormClosing);
            this.ResumeLayout(false);
        }
    }
}

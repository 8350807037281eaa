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
        private conBrowser m_Browser = new conBrowser();
        private ToolStrip m_Tool = new ToolStrip();
        private ToolStripButton m_Stop = new ToolStripButton("停止");
        private ListBox m_Log = new ListBox();
        private DataGridView m_Data = new DataGridView();

        public frmGather(string prjPath, string xulPath, int mode)
        {
            m_PrjPath = prjPath;
            Text = "采集任务";
            ClientSize = new Size(900, 650);

            m_Tool.Items.Add(m_Stop);
            m_Stop.Click += (s, e) => m_Browser.StopTask();
            m_Browser.Dock = DockStyle.Top;
            m_Browser.Height = 260;
            m_Log.Dock = DockStyle.Bottom;
            m_Log.Height = 140;
            m_Data.Dock = DockStyle.Fill;
            m_Data.ReadOnly = true;
            m_Data.AllowUserToAddRows = false;
            Controls.Add(m_Data);
            Controls.Add(m_Log);
            Controls.Add(m_Browser);
            Controls.Add(m_Tool);

            m_Browser.ExportLogEvent += (s, e) => AddLog(e.strLog);
            m_Browser.RunInfoEvent += (s, e) => AddLog(e.Info);
            m_Browser.FileDownloadedEvent += (s, e) => AddLog(e.dState + "：" + e.fName);
            m_Browser.gData += (s, e) => ShowData();
            m_Browser.StartedEvent += (s, e) => { m_Stop.Enabled = true; AddLog("开始运行任务：" + e.TaskName); };
            m_Browser.CompletedEvent += (s, e) => { m_Stop.Enabled = false; ShowData(); AddLog("任务运行结束：" + e.TaskName); };
            m_Browser.StoppedEvent += (s, e) => { m_Stop.Enabled = false; ShowData(); AddLog("任务已停止：" + e.TaskName); };
            FormClosing += (s, e) => m_Browser.StopTask();
        }

        /// <summary>
        /// 运行任务；窗口显示后在消息循环中开始执行
        /// </summary>
        public void StartTask(string taskName, cGlobal.RunType runType)
        {
            Text = "采集任务：" + taskName;
            BeginInvoke(new Action(() => m_Browser.RunTask(m_PrjPath, taskName)));
        }

        private void ShowData()
        {
            //合并数据后表格增加了列，重新绑定才显示
            m_Data.DataSource = null;
            m_Data.DataSource = m_Browser.ResultData.Tables.Count > 0 ? m_Browser.ResultData.Tables[0] : null;
        }

        private void AddLog(string text)
        {
            m_Log.Items.Add(DateTime.Now.ToString("HH:mm:ss") + "  " + text);
            m_Log.TopIndex = m_Log.Items.Count - 1;
        }
    }
}

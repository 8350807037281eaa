/*
 * Data carriers passed with task-engine events: a task name with a cancel flag, a running-state
 * text, a download file's path, name and state, and a whole DataSet of gathered results. Each
 * EventArgs subclass stores its constructor arguments in private fields behind read-write
 * properties, with no validation. Handlers may therefore change values that the raiser reads
 * afterwards. The download-list class has no members.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Web;
using System.Data;

using lordaRen;

namespace pelriVanEngine
{
    /// <summary>
    /// 用于传输到下载列表参数的对象类
    /// </summary>
    public class cDownloadList
    {
    }
    /// <summary>
    /// 任务队列参数传递对象
    /// 记录任务数据状态
    /// </summary>
    public class cTaskEventArgs : EventArgs
    {
        private string _TaskName;
        private bool _Cancel;
        /// <summary>
        /// Leaves TaskName null and Cancel false until the properties are set.
        /// </summary>
        public cTaskEventArgs()
        {

        }
        public cTaskEventArgs(string TaskName, bool cancel)
        {
            this._TaskName = TaskName;
            this._Cancel = cancel;
        }
        public string TaskName
        {
            get
            {
                return this._TaskName;
            }
            set
            {
                this._TaskName = value;
            }
        }

        public bool Cancel
        {
            get
            {
                return this._Cancel;
            }
            set
            {
                this._Cancel = value;
            }
        }
    }
    /// <summary>
    /// 任务执行事件参数
    /// </summary>
    public class cTaskRunStateArgs : EventArgs
    {
        private string _info;
        /// <summary>
        /// The text is kept as given; null or empty info is not rejected.
        /// </summary>
        public cTaskRunStateArgs(string info)
        {
            this._info = info;
        }
        public string Info
        {
            get
            {
                return _info;
            }
            set
            {
                _info = value;
            }
        }
    }
    /// <summary>
    /// 任务下载文件状态参数
    /// </summary>
    public class cDownloadFileArgs : EventArgs
    {
        private string _sPath;
        private string _fName;
        private cGlobal.DownloadState _dState;
        /// <summary>
        /// The FileName argument is exposed as fName and the path as sPath; neither is combined
        /// with the other or checked.
        /// </summary>
        public cDownloadFileArgs(string sPath, string FileName, cGlobal.DownloadState dState)
        {
            this._sPath = sPath;
            this._fName = FileName;
            this._dState = dState;
        }
        public string sPath
        {
            get
            {
                return _sPath;
            }
            set
            {
                _sPath = value;
            }
        }
        public string fName
        {
            get
            {
                return _fName;
            }
            set
            {
                _fName = value;
            }
        }
        public cGlobal.DownloadState dState
        {
            get
            {
                return this._dState;
            }
            set
            {
                this._dState = value;
            }
        }

    }
    /// <summary>
    /// 任务数据参数
    /// </summary>
    public class GDataArgs : EventArgs
    {
        private System.Data.DataSet _gData;
        public GDataArgs(System.Data.DataSet d)
        {
            // Only the reference is stored, so the handler and the raiser share one DataSet and
            // changes to its tables are visible to both.
            this._gData = d;
        }
        public System.Data.DataSet gData
        {
            get
            {
                return this._gData;
            }
            set
            {
                // Assigning here swaps the held reference and leaves the previously held DataSet
                // untouched.
                this._gData = value;
            }
        }

    }
}

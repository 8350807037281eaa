/*
 * Event argument types for browser-driven events: a base class holding one read-write boolean
 * flag, and a log subclass that adds a log type and message text. The meaning of the flag depends
 * on the event that raises it. The log subclass does not store a timestamp; it reports one from
 * the clock each time it is read.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Web;

using lordaRen;

namespace pelriVanEngine.Control
{
    /// <summary>
    /// 转导浏览器事件网页事件传递的参数
    /// </summary>
    /// <remarks>
    /// event 参数传递类
    /// </remarks>
    public class cBrowserEventArgs : EventArgs
    {
        /// <summary>
        /// Defaults to false, so the parameterless constructor yields an uncancelled argument.
        /// </summary>
        private bool _Cancel;

        /// <summary>
        /// 转导浏览器事件参数,初始化
        /// </summary>
        public cBrowserEventArgs()
        {

        }
        /// <summary>
        /// 转导浏览器事件参数
        /// </summary>
        /// <param name="cancel">是否成功与否</param>
        public cBrowserEventArgs(bool cancel)
        {
            this._Cancel = cancel;
        }
        /// <summary>
        /// 返回结果事件的值是True或者False
        /// 请根据触发的事件自行判断
        /// </summary>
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
    /// 导出日志事件参数
    /// </summary>
    public class cExportLogEventArgs : cBrowserEventArgs
    {
        private SoukeyResource.cGlobalParas.LogType _lType;
        private string _strLog;
        /// <summary>
        /// Only the log type and text are set here; the inherited Cancel flag stays false.
        /// </summary>
        public cExportLogEventArgs(SoukeyResource.cGlobalParas.LogType lType, string strLog)
        {
            this._lType = lType;
            this._strLog = strLog;
        }
        public SoukeyResource.cGlobalParas.LogType lType
        {
            get
            {
                return _lType;
            }
            set
            {
                _lType = value;
            }
        }

        public string Dtime
        {
            get
            {
                // Computed on every read in the current culture's default format, so two reads can
                // differ and neither marks when the event was raised.
                return DateTime.Now.ToString();
            }
        }
        public string strLog
        {
            get
            {
                return this._strLog;
            }
            set
            {
                this._strLog = value;
            }
        }
    }

}

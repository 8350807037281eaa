/*
 * Holds settings for opening a page: a fixed Url, an rUrl that its comment says comes from a
 * regular expression, and OverType with OverFlag for judging when the page is finished.
 */
using lordaRen;
namespace lordaRen.Task
{
    /// <summary>
    /// 打开Url参数设置类
    /// </summary>
    public class cStepOpenUrl : cBaseStep
    {


        private string _Url;//动态网页的Url地址
        private string _rUrl;//由正则表达式提供的Url

        private cGlobal.PageOverType _OverType;//网页结束判断依据类型
        private string _OverFlag;//网页结束判断依据内容



        /// <summary>
        /// 构造函数
        /// </summary>
        public cStepOpenUrl()
        {
            // Input None means the step takes nothing from earlier steps; output UrlAndSource
            // passes on both URL and page source.
            inputType = cGlobal.ParaType.None;
            outType = cGlobal.ParaType.UrlAndSource;
        }

        public string Url
        {
            get { return _Url; }
            set { _Url = value; }
        }

        public string rUrl
        {
            get { return _rUrl; }
            set { _rUrl = value; }
        }

        public cGlobal.PageOverType OverType
        {
            get { return _OverType; }
            set { _OverType = value; }
        }

        public string OverFlag
        {
            get { return _OverFlag; }
            set { _OverFlag = value; }
        }



        /// <summary>
        /// 任务步骤参数转为xml字符串
        /// </summary>
        /// <returns>空字符串</returns>
        public string ToXML()
        {
            // Always returns an empty string, whatever the fields hold.
            return "";
        }



    }
}

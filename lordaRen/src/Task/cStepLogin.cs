/*
 * Holds the settings of a login step as plain properties with no logic. These are a LoginUrl,
 * XPath strings stored beside user and password values, VCode options, a login button XPath and a
 * LoginGotoUrl. The constructor sets the inherited parameter kinds to Urls in and UrlAndSource
 * out. Nothing here checks that the XPath strings are set or that they match one another.
 */
using pelriVan.Rules;
using pelriVan.Source;
using pelriVan.Web;
using Gecko;
using pelriVan.Tasks;
using lordaRen;

namespace lordaRen.Task
{
    public class cStepLogin : cBaseStep
    {
        public cStepLogin()
        {
            inputType = cGlobal.ParaType.Urls;
            outType = cGlobal.ParaType.UrlAndSource;
        }

        #region -- Properties

        private string _LoginUrl;
        public string LoginUrl
        {
            get { return _LoginUrl; }
            set { _LoginUrl = value; }
        }
        private string _xPathUser;
        public string xPathUser
        {
            get { return _xPathUser; }
            set { _xPathUser = value; }
        }
        /// <summary>
        /// UserValue and PwdValue are kept exactly as given, as plain strings; these accessors do
        /// not encode or change them.
        /// </summary>
        private string _UserValue;
        public string UserValue
        {
            get { return _UserValue; }
            set { _UserValue = value; }
        }
        private string _xPathPwd;
        public string xPathPwd
        {
            get { return _xPathPwd; }
            set { _xPathPwd = value; }
        }
        private string _PwdValue;
        public string PwdValue
        {
            get { return _PwdValue; }
            set { _PwdValue = value; }
        }
        /// <summary>
        /// gVCodeType, isClickVCode, ClickVCodeXPath, xPathVCode and xPathVCodeImg are independent
        /// fields, and no code here ties ClickVCodeXPath to isClickVCode being true.
        /// </summary>
        private cGlobal.GetVCodeType _gVCodeType;
        public cGlobal.GetVCodeType gVCodeType
        {
            get { return _gVCodeType; }
            set { _gVCodeType = value; }
        }
        private bool _isClickVCode;
        public bool isClickVCode
        {
            get { return _isClickVCode; }
            set { _isClickVCode = value; }
        }

        private string _ClickVCodeXPath;
        public string ClickVCodeXPath
        {
            get { return _ClickVCodeXPath; }
            set { _ClickVCodeXPath = value; }
        }

        private string _xPathVCode;
        public string xPathVCode
        {
            get { return _xPathVCode; }
            set { _xPathVCode = value; }
        }
        private string _xPathVCodeImg;
        public string xPathVCodeImg
        {
            get { return _xPathVCodeImg; }
            set { _xPathVCodeImg = value; }
        }
        private string _LoginButXPath;
        public string LoginButXPath
        {
            get { return _LoginButXPath; }
            set { _LoginButXPath = value; }
        }
        private string _LoginGotoUrl;

        public string LoginGotoUrl
        {
            get { return _LoginGotoUrl; }
            set { _LoginGotoUrl = value; }
        }
        #endregion
    }
}

/*
 * Defines the data of a URL-gathering step and the shapes of its output. cStepGetUrls holds only
 * settings and has no logic. cStepGetUrlsOutput collects cStepGetUrlsPara entries, each pairing a
 * url string with a GeckoDocument and an OverFlag string. The step's constructor sets the
 * inherited inputType and outType to Urls in and UrlAndSource out. Nothing here reads the settings
 * or fills the output, since both are plain get/set containers.
 */
using System.Collections.Generic;

using Gecko;
using SoukeyCommon;
using pelriVan.Source;
using pelriVan.Web;
using pelriVan.Rules;
using pelriVan.Tasks;
using System.Security.Cryptography.X509Certificates;
using lordaRen;

namespace lordaRen.Task
{
    public class cStepGetUrls : cBaseStep
    {
        private cGlobal.GetUrlType _gUrlType;
        private string _UrlRule;
        private List<string> _UrlList;
        private string _IncludeUrl;
        private string _GetUrlStart;
        private string _GetUrlEnd;
        private string _GetUrlRegex;
        private cGlobal.PageOverType _OverType;
        private string _OverFlag;


        /// <summary>
        /// Starts UrlList as an empty list, so a reader gets an empty list rather than null before
        /// one is assigned; the setter can still replace it with any list, null included.
        /// </summary>
        public cStepGetUrls()
        {
            inputType = cGlobal.ParaType.Urls;
            outType = cGlobal.ParaType.UrlAndSource;
            UrlList = new List<string>();
        }
        
        public cGlobal.GetUrlType gUrlType
        {
            get { return _gUrlType; }
            set { _gUrlType = value; }
        }

        public string UrlRule
        {
            get { return _UrlRule; }
            set { _UrlRule = value; }
        }

        public List<string> UrlList
        {
            get { return _UrlList; }
            set { _UrlList = value; }
        }

        public string IncludeUrl
        {
            get { return _IncludeUrl; }
            set { _IncludeUrl = value; }
        }


        public string GetUrlStart
        {
            get { return _GetUrlStart; }
            set { _GetUrlStart = value; }
        }

        public string GetUrlEnd
        {
            get { return _GetUrlEnd; }
            set { _GetUrlEnd = value; }
        }

        public string GetUrlRegex
        {
            get { return _GetUrlRegex; }
            set { _GetUrlRegex = value; }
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
    }

    public class cStepGetUrlsOutput
    {
        private List<cStepGetUrlsPara> _urls;

        /// <summary>
        /// Starts with an empty list, so a new output reports zero urls rather than null until
        /// entries are added or the list is replaced.
        /// </summary>
        public cStepGetUrlsOutput()
        {
            _urls = new List<cStepGetUrlsPara>();
        }

        public List<cStepGetUrlsPara> urls
        {
            get { return _urls; }
            set { _urls = value; }
        }
    }

    public class cStepGetUrlsPara
    {
        private string _url;
        /// <summary>
        /// Holds a Gecko DOM document object next to the url, not the page's HTML as text.
        /// </summary>
        private GeckoDocument _htmlDoc;
        /// <summary>
        /// Each entry carries its own OverFlag string, apart from the step's OverFlag setting;
        /// nothing here copies one into the other.
        /// </summary>
        private string _OverFlag;

        public string url
        {
            get { return _url; }
            set { _url = value; }
        }

        public GeckoDocument htmlDoc
        {
            get { return _htmlDoc; }
            set { _htmlDoc = value; }
        }

        public string OverFlag
        {
            get { return _OverFlag; }
            set { _OverFlag = value; }
        }

        public cStepGetUrlsPara()
        {
        }
    }
}

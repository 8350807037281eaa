/*
 * A mutable holder with no logic of its own: each property reads and writes its backing field
 * directly and nothing is checked, so XPath may stay null and ColIndex may be negative.
 */
using SoukeyResource;

namespace Soukey.Gather
{
    /// <summary>
    /// 一条XPath采集规则：XPath、写入的列、取节点的哪一部分
    /// </summary>
    public class cXPathExpression
    {
        private string _XPath;
        private int _ColIndex;
        private cGlobalParas.HtmlNodeTextType _NodePrty;

        public string XPath
        {
            get { return _XPath; }
            set { _XPath = value; }
        }

        public int ColIndex
        {
            get { return _ColIndex; }
            set { _ColIndex = value; }
        }

        public cGlobalParas.HtmlNodeTextType NodePrty
        {
            get { return _NodePrty; }
            set { _NodePrty = value; }
        }
    }
}

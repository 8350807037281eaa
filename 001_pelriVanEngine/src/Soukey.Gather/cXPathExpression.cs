using SoukeyResource;

namespace Soukey.Gather
{
    /// <summary>
    /// 一条XPath采集规则：XPath、写入的列、取节点的哪一部分
    /// </summary>
    public class cXPathExpression
    {
        public string XPath { get; set; }
        public int ColIndex { get; set; }
        public cGlobalParas.HtmlNodeTextType NodePrty { get; set; }
    }
}

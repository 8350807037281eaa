/*
 * Returns the absolute addresses that one list step finds on a page, for four kinds of parameter.
 * Relative links are resolved against the document's URL, and javascript: links are dropped.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Gecko;
using lordaRen;
using Soukey.Task;

namespace pelriVanEngine.Engine
{
    /// <summary>
    /// 按识别列表步骤的方式取得网页中的网址
    /// </summary>
    public class cParse
    {
        private string m_WorkPath;

        public cParse(string workPath)
        {
            m_WorkPath = workPath;
        }

        /// <summary>
        /// SingleUrl：param是一个链接的XPath；MultiUrl：param是链接的列表XPath（如li[{1-9}]/a）；
        /// Custom：param是以“@”分隔的链接XPath（编辑器中点选所得）或网址；Rule：param是以换行分隔的“包含文字、开始标记、结束标记、正则”，
        /// 取开始与结束标记之间、地址包含该文字并符合该正则的链接。
        /// </summary>
        public string[] GetUrls(string pageUrl, GeckoDocument doc, cGlobal.GetUrlType type, string param, int loopIndex)
        {
            List<string> urls = new List<string>();
            switch (type)
            {
                case cGlobal.GetUrlType.SingleUrl:
                case cGlobal.GetUrlType.MultiUrl:
                    // Each XPath that SplitWebUrl expands from param gives at most one address,
                    // taken from the first matched node.
                    foreach (string xpath in new cUrlAnalyze(m_WorkPath).SplitWebUrl(param))
                    {
                        GeckoHtmlElement a = null;
                        foreach (GeckoNode node in doc.EvaluateXPath(xpath).GetNodes())
                        {
                            // A first node that is not an HTML element leaves a null, so that
                            // XPath adds no address.
                            a = node as GeckoHtmlElement;
                            break;
                        }
                        string href = a == null ? null : Href(a.OuterHtml);
                        if (href != null)
                            urls.Add(new Uri(doc.Url, href).ToString());
                    }
                    break;
                case cGlobal.GetUrlType.Custom:
                    foreach (string u in param.Split('@'))
                    {
                        // An item starting with "/" is treated as an XPath and resolved through
                        // the SingleUrl case; other non-blank items are kept as literal addresses.
                        if (u.StartsWith("/"))
                            urls.AddRange(GetUrls(pageUrl, doc, cGlobal.GetUrlType.SingleUrl, u, loopIndex));
                        else if (u.Trim() != "")
                            urls.Add(u);
                    }
                    break;
                case cGlobal.GetUrlType.Rule:
                    // Three extra newlines make sure p[0] to p[3] exist even when param has fewer
                    // parts; for example, "news" gives "news" followed by empty parts.
                    string[] p = (param + "\n\n\n").Split('\n');
                    string html = doc.Body == null ? "" : doc.Body.OuterHtml;
                    // An empty start marker means the start of the body; a start marker that is
                    // not found yields no addresses.
                    int start = p[1] == "" ? 0 : html.IndexOf(p[1]);
                    if (start < 0)
                        break;
                    // The end marker is searched from start onward; when it is empty or not found,
                    // the slice runs to the end of the body.
                    int end = p[2] == "" ? -1 : html.IndexOf(p[2], start);
                    html = end < 0 ? html.Substring(start) : html.Substring(start, end - start);
                    foreach (Match m in Regex.Matches(html, @"<a\s[^>]*>", RegexOptions.IgnoreCase))
                    {
                        string href = Href(m.Value);
                        if (href == null)
                            continue;
                        string url = new Uri(doc.Url, href).ToString();
                        // An empty include text matches every address, because Contains("") is
                        // true. Duplicate addresses are kept only once.
                        if (url.Contains(p[0]) && (p[3] == "" || Regex.IsMatch(url, p[3])) && !urls.Contains(url))
                            urls.Add(url);
                    }
                    break;
            }
            return urls.ToArray();
        }

        private static string Href(string tag)
        {
            // The tag must begin with <a and have an href; javascript: targets give null, and HTML
            // entities in the value are decoded.
            Match m = Regex.Match(tag, @"^<a\s[^>]*?href\s*=\s*[""']?([^""'\s>]+)", RegexOptions.IgnoreCase);
            if (!m.Success || m.Groups[1].Value.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase))
                return null;
            return System.Net.WebUtility.HtmlDecode(m.Groups[1].Value);
        }
    }
}

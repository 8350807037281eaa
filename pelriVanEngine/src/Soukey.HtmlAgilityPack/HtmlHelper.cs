/*
 * Reparses HTML with HtmlAgilityPack and prints the tree back out, one tag or trimmed text run per
 * line, indented two spaces per level of depth. HtmlFormat loads the document and passes each
 * top-level node to Write at depth 0, and Write recurses into children with depth + 1.
 */
using System.Text;
using HtmlAgilityPack;

namespace Soukey.HtmlAgilityPack
{
    /// <summary>
    /// HTML格式化：每个元素一行，按层次缩进
    /// </summary>
    public static class HtmlHelper
    {
        public static string HtmlFormat(string html)
        {
            HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            StringBuilder sb = new StringBuilder();
            foreach (HtmlNode n in doc.DocumentNode.ChildNodes)
                Write(sb, n, 0);
            // TrimEnd drops the CRLF that follows the last line.
            return sb.ToString().TrimEnd();
        }

        private static void Write(StringBuilder sb, HtmlNode node, int depth)
        {
            string indent = new string(' ', depth * 2);
            if (node.NodeType == HtmlNodeType.Text)
            {
                // Whitespace-only text, such as the line breaks between tags, is skipped so it
                // makes no blank lines.
                if (node.InnerText.Trim() != "")
                    sb.Append(indent).Append(node.InnerText.Trim()).Append("\r\n");
                return;
            }
            // Comments and every other node that is neither text nor an element are left out of
            // the output.
            if (node.NodeType != HtmlNodeType.Element)
                return;
            StringBuilder open = new StringBuilder("<" + node.Name);
            foreach (HtmlAttribute a in node.Attributes)
                open.Append(" ").Append(a.Name).Append("=\"").Append(a.Value).Append("\"");
            sb.Append(indent).Append(open).Append(">\r\n");
            foreach (HtmlNode c in node.ChildNodes)
                Write(sb, c, depth + 1);
            // Void elements such as br or img get no closing line, because IsEmptyElement reports
            // them as having no end tag.
            if (!HtmlNode.IsEmptyElement(node.Name))
                sb.Append(indent).Append("</").Append(node.Name).Append(">\r\n");
        }
    }
}

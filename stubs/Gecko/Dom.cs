// Stand-in for the GeckoFx browser engine, which no registry serves: the DOM part. It wraps the
// HtmlAgilityPack tree of a loaded page; only the members the program calls are here.
using System;
using System.Collections.Generic;
using HtmlAgilityPack;
using Gecko.DOM;

namespace Gecko
{
    public enum NodeType
    {
        Element = 1,
        Attribute = 2,
        Text = 3,
        Comment = 8,
        Document = 9
    }

    public class GeckoNode
    {
        private HtmlNode m_Node;
        private GeckoDocument m_Doc;

        internal GeckoNode(GeckoDocument doc, HtmlNode node)
        {
            m_Doc = doc;
            m_Node = node;
        }

        internal HtmlNode Node { get { return m_Node; } }

        internal virtual GeckoDocument Doc { get { return m_Doc; } }

        public virtual string TextContent
        {
            get { return HtmlEntity.DeEntitize(Node.InnerText); }
            set
            {
                string text = value;
                if (text == null)
                    text = "";
                Node.RemoveAllChildren();
                Node.AppendChild(Node.OwnerDocument.CreateTextNode(HtmlEntity.Entitize(text)));
            }
        }

        public virtual string LocalName
        {
            get { return Node.Name.ToLowerInvariant(); }
        }

        public virtual NodeType NodeType
        {
            get
            {
                switch (Node.NodeType)
                {
                    case HtmlNodeType.Document: return NodeType.Document;
                    case HtmlNodeType.Text: return NodeType.Text;
                    case HtmlNodeType.Comment: return NodeType.Comment;
                    default: return NodeType.Element;
                }
            }
        }

        public virtual GeckoNode ParentNode
        {
            get { return Doc.Wrap(Node.ParentNode); }
        }

        public GeckoNode PreviousSibling
        {
            get { return Doc.Wrap(Node.PreviousSibling); }
        }

        public DomEventTarget GetEventTarget()
        {
            return new DomEventTarget(this);
        }
    }

    public class GeckoAttribute : GeckoNode
    {
        private HtmlAttribute m_Attribute;

        /// <summary>
        /// Unlike a DOM Attr, whose parentNode is null and whose textContent is its value, this
        /// wrapper's Node is the owning element, so ParentNode and TextContent act on that element.
        /// </summary>
        internal GeckoAttribute(GeckoDocument doc, HtmlAttribute attribute) : base(doc, attribute.OwnerNode)
        {
            m_Attribute = attribute;
        }

        public override NodeType NodeType { get { return NodeType.Attribute; } }
        public override string LocalName { get { return m_Attribute.Name; } }
        public GeckoNode OwnerDocument { get { return Doc; } }

        public string Value
        {
            get { return m_Attribute.Value; }
            set { m_Attribute.Value = value; }
        }
    }

    public class GeckoElement : GeckoNode
    {
        internal GeckoElement(GeckoDocument doc, HtmlNode node) : base(doc, node)
        {
        }
    }

    public class GeckoHtmlElement : GeckoElement
    {
        internal GeckoHtmlElement(GeckoDocument doc, HtmlNode node) : base(doc, node)
        {
        }

        public string Id { get { return Node.GetAttributeValue("id", ""); } }
        public string OuterHtml { get { return Node.OuterHtml; } }

        public string InnerHtml
        {
            get { return Node.InnerHtml; }
            set { Node.InnerHtml = value; }
        }

        public bool HasAttribute(string name)
        {
            return Node.Attributes[name] != null;
        }

        public GeckoAttribute GetAttributeNode(string name)
        {
            HtmlAttribute a = Node.Attributes[name];
            return a == null ? null : new GeckoAttribute(Doc, a);
        }

        public void SetAttribute(string name, string value)
        {
            Node.SetAttributeValue(name, value);
        }

        /// <summary>The element's parent element, or null at the top.</summary>
        public GeckoHtmlElement Parent
        {
            get { return Doc.Wrap(Node.ParentNode) as GeckoHtmlElement; }
        }

        /// <summary>
        /// The DOM's offsetParent is the nearest positioned ancestor, or a table cell or the body;
        /// here it is always the parent element, and the offsets are measured from it.
        /// </summary>
        public GeckoHtmlElement OffsetParent
        {
            get { return Parent; }
        }

        /// <summary>Place of the element's line in the browser's view, relative to its parent's line.</summary>
        public int OffsetLeft
        {
            get { return Offset().X; }
        }

        public int OffsetTop
        {
            get { return Offset().Y; }
        }

        private System.Drawing.Point Offset()
        {
            if (Doc.Browser == null)
                return System.Drawing.Point.Empty;
            System.Drawing.Point own = Doc.Browser.ViewBounds(this).Location;
            System.Drawing.Point parent = Parent == null ? System.Drawing.Point.Empty : Doc.Browser.ViewBounds(Parent).Location;
            return new System.Drawing.Point(own.X - parent.X, own.Y - parent.Y);
        }

        /// <summary>
        /// A link loads its address; a submit button or input submits its form; elsewhere nothing navigates.
        /// </summary>
        public void Click()
        {
            // A real click() dispatches a click event so page scripts run; here no event is fired,
            // and only links and submit controls do anything.
            GeckoWebBrowser browser = Doc.Browser;
            if (browser == null)
                return;
            string type = Node.GetAttributeValue("type", "").ToLowerInvariant();
            if (LocalName == "a" && Node.Attributes["href"] != null)
            {
                Uri target = new Uri(Doc.Url, HtmlEntity.DeEntitize(Node.GetAttributeValue("href", "")));
                if (Node.GetAttributeValue("target", "") == "_blank")
                {
                    GeckoCreateWindowEventArgs e = new GeckoCreateWindowEventArgs(target.ToString());
                    browser.OnCreateWindow(e);
                    if (e.Cancel)
                        return;
                }
                browser.Navigate(target.ToString());
            }
            else if ((LocalName == "button" && (type == "" || type == "submit")) || (LocalName == "input" && (type == "submit" || type == "image")))
            {
                HtmlNode form = Node.SelectSingleNode("ancestor::form[1]");
                if (form != null)
                    browser.Submit(Doc, form, Node);
            }
        }
    }

    /// <summary>The result of an XPath query on a document.</summary>
    public class XPathResult
    {
        private List<GeckoNode> m_Nodes;

        internal XPathResult(List<GeckoNode> nodes)
        {
            m_Nodes = nodes;
        }

        public IEnumerable<GeckoNode> GetNodes()
        {
            return m_Nodes;
        }
    }

    public class GeckoElementCollection
    {
        private List<GeckoHtmlElement> m_Elements;

        internal GeckoElementCollection(List<GeckoHtmlElement> elements)
        {
            m_Elements = elements;
        }

        public int Length { get { return m_Elements.Count; } }
        public GeckoHtmlElement this[int index] { get { return m_Elements[index]; } }
    }

    public class GeckoDomDocument : GeckoNode
    {
        internal GeckoDomDocument(HtmlNode node) : base(null, node)
        {
        }

        /// <summary>
        /// The eventType argument is ignored and every call returns a plain DomEventArgs, whereas
        /// the DOM's createEvent returns an event of the named interface.
        /// </summary>
        public DomEventArgs CreateEvent(string eventType)
        {
            return new DomEventArgs();
        }
    }

    public class GeckoDocument : GeckoDomDocument
    {
        private Dictionary<HtmlNode, GeckoNode> m_Wrappers = new Dictionary<HtmlNode, GeckoNode>();
        private GeckoWebBrowser m_Browser;
        private HtmlDocument m_Html;
        private Uri m_Url;

        static GeckoDocument()
        {
            // Forms and options hold their fields and text, as in a browser's DOM.
            HtmlNode.ElementsFlags.Remove("form");
            HtmlNode.ElementsFlags.Remove("option");
        }

        internal GeckoDocument(GeckoWebBrowser browser, Uri url, string html) : this(browser, url, Parse(html))
        {
        }

        private GeckoDocument(GeckoWebBrowser browser, Uri url, HtmlDocument html) : base(html.DocumentNode)
        {
            m_Browser = browser;
            m_Url = url;
            m_Html = html;
        }

        internal GeckoWebBrowser Browser { get { return m_Browser; } }
        internal HtmlDocument Html { get { return m_Html; } }

        private static HtmlDocument Parse(string html)
        {
            HtmlDocument d = new HtmlDocument();
            d.LoadHtml(html);
            return d;
        }

        internal override GeckoDocument Doc { get { return this; } }

        public Uri Url { get { return m_Url; } }

        public string Cookie
        {
            get { return Url.IsFile ? "" : Net.Cookies.GetCookieHeader(Url); }
        }

        public GeckoElement DocumentElement
        {
            get
            {
                HtmlNode root = Html.DocumentNode.Element("html");
                if (root == null)
                {
                    foreach (HtmlNode n in Html.DocumentNode.ChildNodes)
                    {
                        if (n.NodeType == HtmlNodeType.Element)
                        {
                            root = n;
                            break;
                        }
                    }
                }
                return Wrap(root) as GeckoElement;
            }
        }

        public GeckoHtmlElement Body
        {
            get { return Wrap(Html.DocumentNode.SelectSingleNode("//body")) as GeckoHtmlElement; }
        }

        public XPathResult EvaluateXPath(string xpath)
        {
            List<GeckoNode> result = new List<GeckoNode>();
            // The query runs over the tree as HtmlAgilityPack parsed it, which gets no inserted
            // tbody and no script changes as a browser's DOM does, so paths copied from a browser
            // may not match.
            HtmlNodeCollection nodes = Html.DocumentNode.SelectNodes(xpath);
            if (nodes != null)
            {
                foreach (HtmlNode n in nodes)
                    result.Add(Wrap(n));
            }
            return new XPathResult(result);
        }

        public GeckoElementCollection GetElementsByTagName(string tagName)
        {
            List<GeckoHtmlElement> elements = new List<GeckoHtmlElement>();
            // This is a snapshot taken now, while the DOM's getElementsByTagName returns a live
            // collection.
            foreach (HtmlNode n in Html.DocumentNode.Descendants(tagName.ToLowerInvariant()))
                elements.Add((GeckoHtmlElement)Wrap(n));
            return new GeckoElementCollection(elements);
        }

        /// <summary>The wrapper of a node: one for each node, of the class its tag calls for.</summary>
        internal GeckoNode Wrap(HtmlNode node)
        {
            if (node == null)
                return null;
            if (node.NodeType == HtmlNodeType.Document)
                return this;
            GeckoNode w;
            if (!m_Wrappers.TryGetValue(node, out w))
            {
                if (node.NodeType != HtmlNodeType.Element)
                    w = new GeckoNode(this, node);
                else
                    switch (node.Name.ToLowerInvariant())
                    {
                        case "iframe": w = new GeckoIFrameElement(this, node); break;
                        case "input": w = new GeckoInputElement(this, node); break;
                        case "select": w = new GeckoSelectElement(this, node); break;
                        case "option": w = new GeckoOptionElement(this, node); break;
                        default: w = new GeckoHtmlElement(this, node); break;
                    }
                m_Wrappers[node] = w;
            }
            return w;
        }
    }
}

namespace Gecko.DOM
{
    public class GeckoIFrameElement : GeckoHtmlElement
    {
        private GeckoDocument m_Content;

        internal GeckoIFrameElement(GeckoDocument doc, HtmlNode node) : base(doc, node)
        {
        }

        /// <summary>The document loaded from the frame's src.</summary>
        public GeckoDocument ContentDocument
        {
            get
            {
                if (m_Content == null)
                {
                    Uri src = new Uri(Doc.Url, HtmlEntity.DeEntitize(Node.GetAttributeValue("src", "about:blank")));
                    Net.Page page = Net.Load(src, null);
                    m_Content = new GeckoDocument(Doc.Browser, page.Url, page.Html);
                }
                return m_Content;
            }
        }
    }

    public class GeckoInputElement : GeckoHtmlElement
    {
        internal GeckoInputElement(GeckoDocument doc, HtmlNode node) : base(doc, node)
        {
        }

        public string Value
        {
            get { return HtmlEntity.DeEntitize(Node.GetAttributeValue("value", "")); }
            // This writes the value attribute, whereas in the DOM setting value leaves the
            // attribute unchanged.
            set { Node.SetAttributeValue("value", value); }
        }
    }

    public class GeckoSelectElement : GeckoHtmlElement
    {
        internal GeckoSelectElement(GeckoDocument doc, HtmlNode node) : base(doc, node)
        {
        }

        internal List<HtmlNode> Options
        {
            get { return new List<HtmlNode>(Node.Descendants("option")); }
        }

        /// <summary>The first option whose text or value is the given text.</summary>
        public GeckoNode SelectFirst(string s)
        {
            foreach (HtmlNode o in Options)
            {
                if (HtmlEntity.DeEntitize(o.InnerText).Trim() == s || o.GetAttributeValue("value", null) == s)
                    return Doc.Wrap(o);
            }
            return null;
        }

        public int SelectedIndex
        {
            set
            {
                List<HtmlNode> options = Options;
                for (int i = 0; i < options.Count; i++)
                {
                    if (i == value)
                        options[i].SetAttributeValue("selected", "selected");
                    else
                        options[i].Attributes.Remove("selected");
                }
            }
        }
    }

    public class GeckoOptionElement : GeckoHtmlElement
    {
        internal GeckoOptionElement(GeckoDocument doc, HtmlNode node) : base(doc, node)
        {
        }

        public int Index
        {
            get
            {
                HtmlNode select = Node.SelectSingleNode("ancestor::select[1]");
                return select == null ? 0 : new List<HtmlNode>(select.Descendants("option")).IndexOf(Node);
            }
        }
    }
}

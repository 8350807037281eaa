// Stand-in for the GeckoFx browser control. It cannot render HTML: it shows the loaded page as a
// tree of its elements, and raises the DOM mouse events for the element under the mouse.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;
using HtmlAgilityPack;
using Gecko.Events;

namespace Gecko
{
    public class GeckoWebBrowser : Control
    {
        private TreeView m_View = new TreeView();
        private Dictionary<HtmlNode, TreeNode> m_ViewNodes = new Dictionary<HtmlNode, TreeNode>();
        private List<string> m_History = new List<string>();
        private int m_HistoryIndex = -1;
        private TreeNode m_OverNode;
        private GeckoDocument m_Document;
        private Uri m_Url;
        private string m_StatusText;
        private bool m_isDocumentCompleted;
        private bool m_NoDefaultContextMenu;
        private bool m_UseHttpActivityObserver;
        private GeckoSessionHistory m_SessionHistory;

        public GeckoWebBrowser()
        {
            m_View.Dock = DockStyle.Fill;
            m_View.HideSelection = false;
            m_View.MouseMove += new MouseEventHandler(this.View_MouseMove);
            m_View.MouseDown += new MouseEventHandler(this.View_MouseDown);
            m_View.MouseClick += new MouseEventHandler(this.View_MouseClick);
            Controls.Add(m_View);
            m_SessionHistory = new GeckoSessionHistory(this);
            // A browser starts on an empty page.
            m_Url = new Uri("about:blank");
            m_Document = new GeckoDocument(this, m_Url, "<html><head></head><body></body></html>");
        }

        public GeckoDocument Document { get { return m_Document; } }
        public Uri Url { get { return m_Url; } }
        public string StatusText { get { return m_StatusText; } }
        public GeckoSessionHistory History { get { return m_SessionHistory; } }

        public bool isDocumentCompleted
        {
            get { return m_isDocumentCompleted; }
            set { m_isDocumentCompleted = value; }
        }

        /// <summary>
        /// This flag and UseHttpActivityObserver are only stored, and nothing here reads them. In
        /// GeckoFx the first suppresses the built-in context menu and the second turns on HTTP
        /// activity observation.
        /// </summary>
        public bool NoDefaultContextMenu
        {
            get { return m_NoDefaultContextMenu; }
            set { m_NoDefaultContextMenu = value; }
        }

        public bool UseHttpActivityObserver
        {
            get { return m_UseHttpActivityObserver; }
            set { m_UseHttpActivityObserver = value; }
        }

        public bool CanGoBack { get { return m_HistoryIndex > 0; } }
        public bool CanGoForward { get { return m_HistoryIndex < m_History.Count - 1; } }

        public event EventHandler<GeckoNavigatingEventArgs> Navigating;
        public event EventHandler CanGoBackChanged;
        public event EventHandler CanGoForwardChanged;
        public event EventHandler<DomEventArgs> ReadyStateChange;
        public event EventHandler StatusTextChanged;
        public event EventHandler<GeckoProgressEventArgs> ProgressChanged;
        public event EventHandler<GeckoDocumentCompletedEventArgs> DocumentCompleted;
        public event EventHandler<GeckoCreateWindowEventArgs> CreateWindow;
        public event EventHandler<DomMouseEventArgs> DomMouseMove;
        public event EventHandler<DomMouseEventArgs> DomMouseOver;
        public event EventHandler<DomMouseEventArgs> DomMouseDown;

        /// <summary>
        /// Unlike GeckoFx, where navigation is asynchronous and DocumentCompleted arrives later
        /// through the message loop, this call fetches the page before it returns. It also raises
        /// Navigating, ProgressChanged, ReadyStateChange and DocumentCompleted before returning.
        /// </summary>
        public void Navigate(string url)
        {
            Uri uri;
            // An address that is no URI, even with http:// before it, loads nothing.
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) && !Uri.TryCreate("http://" + url, UriKind.Absolute, out uri))
                return;
            Load(uri, null, true);
        }

        public bool GoBack()
        {
            if (!CanGoBack)
                return false;
            m_HistoryIndex--;
            // The earlier page is fetched again and loaded before GoBack returns, where GeckoFx
            // goes back asynchronously. GoForward works the same way.
            Load(new Uri(m_History[m_HistoryIndex]), null, false);
            RaiseHistoryChanged();
            return true;
        }

        public bool GoForward()
        {
            if (!CanGoForward)
                return false;
            m_HistoryIndex++;
            Load(new Uri(m_History[m_HistoryIndex]), null, false);
            RaiseHistoryChanged();
            return true;
        }

        internal void OnCreateWindow(GeckoCreateWindowEventArgs e)
        {
            if (CreateWindow != null)
                CreateWindow(this, e);
        }

        internal void ClearHistory()
        {
            m_History.Clear();
            m_HistoryIndex = -1;
            RaiseHistoryChanged();
        }

        /// <summary>Submits a form with the current values of its fields and loads the answer.</summary>
        internal void Submit(GeckoDocument doc, HtmlNode form, HtmlNode submitter)
        {
            List<string> pairs = new List<string>();
            foreach (HtmlNode field in form.Descendants())
            {
                if (field.Name != "input" && field.Name != "select" && field.Name != "textarea")
                    continue;
                string name = field.GetAttributeValue("name", "");
                if (name == "" || field.Attributes["disabled"] != null)
                    continue;
                string type = field.GetAttributeValue("type", "text").ToLowerInvariant();
                if (field.Name == "select")
                {
                    // The selected option, else the first.
                    HtmlNode selected = null;
                    foreach (HtmlNode o in field.Descendants("option"))
                    {
                        if (o.Attributes["selected"] != null)
                        {
                            selected = o;
                            break;
                        }
                        if (selected == null)
                            selected = o;
                    }
                    if (selected != null)
                        Add(pairs, name, selected.Attributes["value"] != null ? selected.GetAttributeValue("value", "") : selected.InnerText.Trim());
                }
                else if (field.Name == "textarea")
                    Add(pairs, name, field.InnerText);
                else if (type == "submit" || type == "image" || type == "button" || type == "reset" || type == "file")
                {
                    if (field == submitter)
                        Add(pairs, name, field.GetAttributeValue("value", ""));
                }
                else if ((type == "checkbox" || type == "radio") && field.Attributes["checked"] == null)
                    continue;
                else
                    Add(pairs, name, field.GetAttributeValue("value", type == "checkbox" || type == "radio" ? "on" : ""));
            }
            if (submitter.Name == "button" && submitter.GetAttributeValue("name", "") != "")
                Add(pairs, submitter.GetAttributeValue("name", ""), submitter.GetAttributeValue("value", ""));

            string query = string.Join("&", pairs);
            Uri action = new Uri(doc.Url, HtmlEntity.DeEntitize(form.GetAttributeValue("action", "")));
            if (form.GetAttributeValue("method", "get").ToLowerInvariant() == "post")
                Load(action, query, true);
            else
            {
                UriBuilder get = new UriBuilder(action);
                get.Query = query;
                Load(get.Uri, null, true);
            }
        }

        private static void Add(List<string> pairs, string name, string value)
        {
            pairs.Add(HttpUtility.UrlEncode(HtmlEntity.DeEntitize(name)) + "=" + HttpUtility.UrlEncode(HtmlEntity.DeEntitize(value)));
        }

        private void Load(Uri uri, string postBody, bool addToHistory)
        {
            GeckoNavigatingEventArgs navigating = new GeckoNavigatingEventArgs();
            if (Navigating != null)
                Navigating(this, navigating);
            if (navigating.Cancel)
                return;

            m_isDocumentCompleted = false;
            SetStatus("Loading " + uri);
            // Progress is reported only twice, as 0 of 100 before the fetch and 100 of 100 after
            // it. GeckoFx reports the counts as data arrives.
            if (ProgressChanged != null)
                ProgressChanged(this, new GeckoProgressEventArgs(0, 100));

            Net.Page page = Net.Load(uri, postBody);
            m_Url = page.Url;
            m_Document = new GeckoDocument(this, page.Url, page.Html);
            if (addToHistory)
            {
                m_History.RemoveRange(m_HistoryIndex + 1, m_History.Count - m_HistoryIndex - 1);
                m_History.Add(page.Url.ToString());
                m_HistoryIndex = m_History.Count - 1;
                RaiseHistoryChanged();
            }
            ShowDocument();

            if (ProgressChanged != null)
                ProgressChanged(this, new GeckoProgressEventArgs(100, 100));
            m_isDocumentCompleted = true;
            SetStatus("");
            if (ReadyStateChange != null)
                ReadyStateChange(this, new DomEventArgs());
            if (DocumentCompleted != null)
                DocumentCompleted(this, new GeckoDocumentCompletedEventArgs());
        }

        private void SetStatus(string text)
        {
            m_StatusText = text;
            if (StatusTextChanged != null)
                StatusTextChanged(this, EventArgs.Empty);
        }

        private void RaiseHistoryChanged()
        {
            if (CanGoBackChanged != null)
                CanGoBackChanged(this, EventArgs.Empty);
            if (CanGoForwardChanged != null)
                CanGoForwardChanged(this, EventArgs.Empty);
        }

        /// <summary>Shows the page as a tree of its elements: tag, id and a short text.</summary>
        private void ShowDocument()
        {
            m_View.BeginUpdate();
            m_View.Nodes.Clear();
            m_ViewNodes.Clear();
            m_OverNode = null;
            foreach (HtmlNode n in Document.Html.DocumentNode.ChildNodes)
                AddViewNode(m_View.Nodes, n);
            m_View.ExpandAll();
            m_View.EndUpdate();
        }

        private void AddViewNode(TreeNodeCollection parent, HtmlNode node)
        {
            if (node.NodeType != HtmlNodeType.Element)
                return;
            StringBuilder text = new StringBuilder(node.Name);
            string id = node.GetAttributeValue("id", "");
            if (id != "")
                text.Append("#").Append(id);
            StringBuilder ownText = new StringBuilder();
            foreach (HtmlNode c in node.ChildNodes)
            {
                if (c.NodeType == HtmlNodeType.Text)
                    ownText.Append(c.InnerText);
            }
            string own = HtmlEntity.DeEntitize(ownText.ToString()).Trim();
            if (own != "")
                text.Append("  ").Append(own.Length > 40 ? own.Substring(0, 40) + "…" : own);
            TreeNode viewNode = parent.Add(text.ToString());
            viewNode.Tag = node;
            m_ViewNodes[node] = viewNode;
            foreach (HtmlNode child in node.ChildNodes)
                AddViewNode(viewNode.Nodes, child);
        }

        internal Rectangle ViewBounds(GeckoHtmlElement element)
        {
            TreeNode n;
            return m_ViewNodes.TryGetValue(element.Node, out n) ? n.Bounds : Rectangle.Empty;
        }

        private DomMouseEventArgs MouseArgs(MouseEventArgs e, out TreeNode node)
        {
            node = m_View.GetNodeAt(e.Location);
            if (node == null || Document == null)
                return null;
            return new DomMouseEventArgs(new DomEventTarget(Document.Wrap((HtmlNode)node.Tag)));
        }

        private void View_MouseMove(object sender, MouseEventArgs e)
        {
            TreeNode node;
            DomMouseEventArgs args = MouseArgs(e, out node);
            if (args == null)
                return;
            if (node != m_OverNode)
            {
                m_OverNode = node;
                if (DomMouseOver != null)
                    DomMouseOver(this, args);
            }
            if (DomMouseMove != null)
                DomMouseMove(this, args);
        }

        private void View_MouseDown(object sender, MouseEventArgs e)
        {
            TreeNode node;
            DomMouseEventArgs args = MouseArgs(e, out node);
            if (args != null && DomMouseDown != null)
                DomMouseDown(this, args);
        }

        /// <summary>A click on an element inside a link or on a button does what a click does in a browser.</summary>
        private void View_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode node = m_View.GetNodeAt(e.Location);
            if (node == null || Document == null)
                return;
            HtmlNode target = ((HtmlNode)node.Tag).SelectSingleNode("ancestor-or-self::*[self::a or self::button or self::input][1]");
            if (target != null)
                ((GeckoHtmlElement)Document.Wrap(target)).Click();
        }
    }

    public class GeckoSessionHistory
    {
        private GeckoWebBrowser m_Browser;

        internal GeckoSessionHistory(GeckoWebBrowser browser)
        {
            m_Browser = browser;
        }

        public void Clear()
        {
            m_Browser.ClearHistory();
        }
    }
}

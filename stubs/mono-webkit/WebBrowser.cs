// Stand-in for the Mono browser engine (not its code): the assembly "mono-webkit" whose
// Mono.WebKit.WebBrowser Mono's Mono.WebBrowser.Manager creates when MONO_BROWSER_ENGINE=webkit.
// Written from what System.Windows.Forms' WebBrowser, HtmlDocument, HtmlElement and
// HtmlElementCollection call on Mono.WebBrowser.IWebBrowser and its DOM interfaces.
// It paints nothing: the page is kept as an in-memory DOM (elements, attributes, text) that a
// small tolerant tag parser builds. Members that nothing calls throw NotImplementedException.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 67 // events of the interfaces that this engine never raises

namespace Mono.WebKit {
    /// <summary>
    /// The engine behind one WebBrowser control: one document, navigation to about:blank, and
    /// LoadFinished once the control has given the document its HTML.
    /// </summary>
    public class WebBrowser : IWebBrowser, INavigation {
        static NotImplementedException No => new NotImplementedException();
        readonly Document document;
        SynchronizationContext loop;

        public WebBrowser() {
            document = new Document(this);
        }

        /// <summary>
        /// Ignores the window handle, width and height and creates no view, whereas a real engine
        /// draws the page into that window; it only keeps the caller's synchronization context,
        /// which PostLoadFinished later posts to.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height) {
            loop = SynchronizationContext.Current;
            return true;
        }

        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        /// <summary>
        /// Render throws here in all three overloads, whereas a browser engine loads and shows the
        /// given content.
        /// </summary>
        public void Render(byte[] data) => throw No;
        public void Render(string html) => throw No;
        public void Render(string html, string uri, string contentType) => throw No;
        /// <summary>
        /// No script is run by this stub. A browser engine would execute it in the page.
        /// </summary>
        public void ExecuteScript(string script) => throw No;
        public bool Initialized => true;
        public IWindow Window => throw No;
        public IDocument Document => document;
        public bool Offline { get => false; set => throw No; }
        public INavigation Navigation => this;

        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;

        /// <summary>
        /// Loads about:blank, an empty document, at once: Mono's WebBrowser.Document stays null from
        /// Navigate until LoadFinished, and callers use the document right after Navigate. That
        /// LoadFinished also runs the control's DocumentCompleted handlers while their caller is
        /// still inside Navigate. On Windows this blank load is taken over by the next one
        /// (DocumentText) and never reaches those handlers, so what they throw here is dropped.
        /// </summary>
        public void Go(string url) {
            // Only about:blank is accepted, and any other address throws. A browser engine would
            // fetch and load the page at that address.
            if (url != "about:blank") {
                throw No;
            }
            LoadStarted?.Invoke(this, new LoadStartedEventArgs(url, null));
            document.Replace("", url);
            LoadCommited?.Invoke(this, new LoadCommitedEventArgs(url));
            try {
                LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url));
            } catch (System.Exception) {
            }
        }

        /// <summary>Raises LoadFinished from the message loop (the control's thread), as an engine does once a page is in.</summary>
        internal void PostLoadFinished(string url) {
            loop.Post(state => LoadFinished?.Invoke(this, new LoadFinishedEventArgs(url)), null);
        }

        public void Go(string url, LoadFlags flags) => throw No;
        public void Go(int index) => throw No;
        public void Go(int index, bool relative) => throw No;
        /// <summary>
        /// No history is kept: Back and Forward throw, and CanGoBack and CanGoForward are fixed at
        /// false, whereas a browser engine moves through the pages it has visited.
        /// </summary>
        public bool Back() => throw No;
        public bool Forward() => throw No;
        public void Home() => throw No;
        public void Reload() => throw No;
        /// <summary>
        /// Reload does not read the page again. It raises LoadFinished for the current document at
        /// once, on the caller's thread, and ignores the option.
        /// </summary>
        public void Reload(ReloadOption option) => LoadFinished?.Invoke(this, new LoadFinishedEventArgs(document.Url));
        public void Stop() => throw No;
        public bool CanGoBack => false;
        public bool CanGoForward => false;
        public int HistoryCount => throw No;
    }

    /// <summary>What the document and its elements share: a parent, children (elements and text strings) and events.</summary>
    public abstract class Node : INode {
        protected static NotImplementedException No => new NotImplementedException();
        internal Node parent;
        internal readonly List<object> children = new List<object>();
        readonly Dictionary<string, NodeEventHandler> handlers = new Dictionary<string, NodeEventHandler>();

        internal IEnumerable<Element> Descendants() {
            foreach (Element child in children.OfType<Element>()) {
                yield return child;
                foreach (Element descendant in child.Descendants()) {
                    yield return descendant;
                }
            }
        }

        /// <summary>Adds a parsed node (an element or a text string) at the end.</summary>
        internal void Append(object node) {
            if (node is Element element) {
                element.parent?.children.Remove(element);
                element.parent = this;
            }
            children.Add(node);
        }

        internal void Clear() {
            foreach (Element child in children.OfType<Element>()) {
                child.parent = null;
            }
            children.Clear();
        }

        public INode AppendChild(INode child) {
            Append(child);
            return child;
        }

        /// <summary>Raises an event ("onclick" or "click") on this node's handlers.</summary>
        public void FireEvent(string eventName) {
            string name = eventName.StartsWith("on") ? eventName.Substring(2) : eventName;
            if (handlers.TryGetValue(name, out NodeEventHandler handler)) {
                handler?.Invoke(this, new NodeEventArgs(this));
            }
        }

        void Add(string name, NodeEventHandler handler) {
            handlers.TryGetValue(name, out NodeEventHandler old);
            handlers[name] = old + handler;
        }

        void Remove(string name, NodeEventHandler handler) {
            handlers.TryGetValue(name, out NodeEventHandler old);
            handlers[name] = old - handler;
        }

        public event NodeEventHandler Click { add => Add("click", value); remove => Remove("click", value); }
        public event NodeEventHandler DoubleClick { add => Add("dblclick", value); remove => Remove("dblclick", value); }
        public event NodeEventHandler KeyDown { add => Add("keydown", value); remove => Remove("keydown", value); }
        public event NodeEventHandler KeyPress { add => Add("keypress", value); remove => Remove("keypress", value); }
        public event NodeEventHandler KeyUp { add => Add("keyup", value); remove => Remove("keyup", value); }
        public event NodeEventHandler MouseDown { add => Add("mousedown", value); remove => Remove("mousedown", value); }
        public event NodeEventHandler MouseEnter { add => Add("mouseenter", value); remove => Remove("mouseenter", value); }
        public event NodeEventHandler MouseLeave { add => Add("mouseleave", value); remove => Remove("mouseleave", value); }
        public event NodeEventHandler MouseMove { add => Add("mousemove", value); remove => Remove("mousemove", value); }
        public event NodeEventHandler MouseOver { add => Add("mouseover", value); remove => Remove("mouseover", value); }
        public event NodeEventHandler MouseUp { add => Add("mouseup", value); remove => Remove("mouseup", value); }
        public event NodeEventHandler OnFocus { add => Add("focus", value); remove => Remove("focus", value); }
        public event NodeEventHandler OnBlur { add => Add("blur", value); remove => Remove("blur", value); }

        public INode Parent => parent;
        public INode InsertBefore(INode newChild, INode refChild) => throw No;
        public INode RemoveChild(INode child) => throw No;
        public INode ReplaceChild(INode newChild, INode oldChild) => throw No;
        public void AttachEventHandler(string eventName, EventHandler handler) => throw No;
        public void DetachEventHandler(string eventName, EventHandler handler) => throw No;
        public void AttachEventHandler(string eventName, Delegate handler) => throw No;
        public void DetachEventHandler(string eventName, Delegate handler) => throw No;
        public IAttributeCollection Attributes => throw No;
        public INodeList ChildNodes => throw No;
        public INode FirstChild => throw No;
        public INode LastChild => throw No;
        public string LocalName => throw No;
        public INode Next => throw No;
        public abstract IDocument Owner { get; }
        public INode Previous => throw No;
        public NodeType Type => throw No;
        public string Value { get => throw No; set => throw No; }
        public IntPtr AccessibleObject => throw No;
    }

    /// <summary>The page: its root element (html) and what WinForms' HtmlDocument asks of it.</summary>
    public class Document : Node, IDocument {
        readonly WebBrowser browser;
        string url;

        internal Document(WebBrowser browser) {
            this.browser = browser;
            Replace("", "about:blank");
        }

        Element Root => (Element)children[0];

        /// <summary>Makes the document the given HTML: its html element, or one holding what was parsed.</summary>
        internal void Replace(string html, string url) {
            List<object> nodes = Parser.Parse(this, html);
            Element root = nodes.OfType<Element>().FirstOrDefault(e => e.tag == "html");
            if (root == null) {
                // An HTML parser would also create head and body elements. Here the parsed nodes
                // go straight into a new html element, so no body element exists unless the HTML
                // has one.
                root = new Element(this, "html");
                foreach (object node in nodes) {
                    root.Append(node);
                }
            }
            this.url = url;
            Clear();
            Append(root);
        }

        /// <summary>The control's DocumentText: the page is parsed now and LoadFinished follows.</summary>
        internal void Load(string html) {
            Replace(html, url);
            browser.PostLoadFinished(url);
        }

        public override IDocument Owner => null;
        public IElement DocumentElement => Root;
        /// <summary>
        /// Body throws here, whereas a DOM document returns its body element.
        /// </summary>
        public IElement Body => throw No;
        public IElement CreateElement(string tagName) => new Element(this, tagName);
        public IElement GetElementById(string id) => Root.Descendants().FirstOrDefault(e => e.GetAttribute("id") == id);
        public IElementCollection GetElementsByTagName(string id) => throw No;
        public string Title { get => throw No; set => throw No; }
        public string Url => url;

        /// <summary>Writing to a loaded document opens it anew: the written HTML becomes the document.</summary>
        public void Write(string text) => Replace(text, url);

        public event EventHandler LoadStopped;
        public IAttribute CreateAttribute(string name) => throw No;
        public IElement GetElement(int x, int y) => throw No;
        public string InvokeScript(string script) => throw No;
        public IElement Active => throw No;
        public string ActiveLinkColor { get => throw No; set => throw No; }
        public IElementCollection Anchors => throw No;
        public IElementCollection Applets => throw No;
        public string Background { get => throw No; set => throw No; }
        public string BackColor { get => throw No; set => throw No; }
        public string Charset { get => throw No; set => throw No; }
        public string Cookie { get => throw No; set => throw No; }
        public IDocumentType DocType => throw No;
        public string Domain => throw No;
        public string ForeColor { get => throw No; set => throw No; }
        public IElementCollection Forms => throw No;
        public IElementCollection Images => throw No;
        public IDOMImplementation Implementation => throw No;
        public string LinkColor { get => throw No; set => throw No; }
        public IElementCollection Links => throw No;
        public IStylesheetList Stylesheets => throw No;
        public string VisitedLinkColor { get => throw No; set => throw No; }
        public IWindow Window => throw No;
    }

    /// <summary>An HTML element: tag, attributes (missing ones read as ""), children, text and HTML.</summary>
    public class Element : Node, IElement {
        internal static readonly string[] VoidTags = { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "wbr" };
        internal static readonly string[] RawTextTags = { "script", "style" };
        readonly Document owner;
        internal readonly string tag;
        readonly Dictionary<string, string> attributes = new Dictionary<string, string>();

        internal Element(Document owner, string tagName) {
            this.owner = owner;
            tag = tagName.ToLowerInvariant();
        }

        public override IDocument Owner => owner;
        public string TagName => tag.ToUpperInvariant();
        public IElementCollection All => new Elements(Descendants());
        public IElementCollection Children => new Elements(children.OfType<Element>());
        public IElement AppendChild(IElement child) => (IElement)AppendChild((INode)child);
        public IElementCollection GetElementsByTagName(string id) => throw No;
        public bool HasAttribute(string name) => attributes.ContainsKey(name.ToLowerInvariant());
        public string GetAttribute(string name) => attributes.TryGetValue(name.ToLowerInvariant(), out string value) ? value : "";
        public void SetAttribute(string name, string value) => attributes[name.ToLowerInvariant()] = value;
        public string Style { get => GetAttribute("style"); set => SetAttribute("style", value); }

        public string InnerText {
            get => string.Concat(children.Select(child => child is Element element ? element.InnerText : (string)child));
            set {
                Clear();
                Append(value);
            }
        }

        public string InnerHTML {
            get {
                StringBuilder html = new StringBuilder();
                foreach (object child in children) {
                    Write(html, child, RawTextTags.Contains(tag));
                }
                return html.ToString();
            }
            set {
                Clear();
                foreach (object node in Parser.Parse(owner, value)) {
                    Append(node);
                }
            }
        }

        /// <summary>Setting it on the document element (the control's DocumentText) loads a new page.</summary>
        public string OuterHTML {
            get {
                StringBuilder html = new StringBuilder();
                Write(html, this, false);
                return html.ToString();
            }
            set {
                if (parent != owner) {
                    throw No;
                }
                owner.Load(value);
            }
        }

        static void Write(StringBuilder html, object node, bool rawText) {
            if (!(node is Element element)) {
                html.Append(rawText ? (string)node : Escape((string)node));
                return;
            }
            html.Append('<').Append(element.tag);
            foreach (KeyValuePair<string, string> attribute in element.attributes) {
                html.Append(' ').Append(attribute.Key).Append("=\"").Append(Escape(attribute.Value)).Append('"');
            }
            html.Append('>');
            if (VoidTags.Contains(element.tag)) {
                return;
            }
            foreach (object child in element.children) {
                Write(html, child, RawTextTags.Contains(element.tag));
            }
            html.Append("</").Append(element.tag).Append('>');
        }

        static string Escape(string text) => text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");

        public void Blur() => throw No;
        public void Focus() => throw No;
        public void ScrollIntoView(bool alignWithTop) => throw No;
        public int ClientWidth => throw No;
        public int ClientHeight => throw No;
        public int ScrollHeight => throw No;
        public int ScrollWidth => throw No;
        public int ScrollLeft { get => throw No; set => throw No; }
        public int ScrollTop { get => throw No; set => throw No; }
        public int OffsetHeight => throw No;
        public int OffsetWidth => throw No;
        public int OffsetLeft => throw No;
        public int OffsetTop => throw No;
        public IElement OffsetParent => throw No;
        public string OuterText { get => throw No; set => throw No; }
        public int TabIndex { get => throw No; set => throw No; }
        public bool Disabled { get => throw No; set => throw No; }
        public System.IO.Stream ContentStream => throw No;
    }

    /// <summary>A list of elements, as WinForms' HtmlElementCollection reads it (by enumerating).</summary>
    public class Elements : List<Element>, IElementCollection {
        internal Elements(IEnumerable<Element> elements) : base(elements) { }
        IElement IElementCollection.this[int index] { get => this[index]; set => this[index] = (Element)value; }
        INode INodeList.this[int index] { get => this[index]; set => this[index] = (Element)value; }
    }

    /// <summary>
    /// A small tolerant HTML tag parser: elements with attributes, and text (entities decoded).
    /// Comments and doctypes are skipped, void elements take no children, script and style keep
    /// their content as text, an end tag closes the nearest open element of its name (or is
    /// ignored), and elements left open at the end are closed.
    /// </summary>
    static class Parser {
        /// <summary>
        /// Tokens are matched one after another and nested with a plain stack of open elements.
        /// HTML's tree-building rules are not applied, so, unlike a browser, this parser does not
        /// close an open p when a new p starts.
        /// </summary>
        static readonly Regex Token = new Regex(@"\G(?:<!--.*?(?:-->|$)|<[!?][^>]*>?|</\s*([A-Za-z][^\s/>]*)[^>]*>?|<([A-Za-z][^\s/>]*)((?:\s+[^\s=/>]+(?:\s*=\s*(?:""[^""]*""|'[^']*'|[^\s>]*))?)*)\s*(/?)>|[^<]+|<)", RegexOptions.Singleline);
        static readonly Regex Attribute = new Regex(@"([^\s=/>]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]*)))?");

        /// <summary>Parses HTML into top-level nodes: elements (with their subtrees) and text strings.</summary>
        internal static List<object> Parse(Document owner, string html) {
            Element top = new Element(owner, "#fragment");
            List<Element> open = new List<Element> { top };
            int i = 0;
            while (i < html.Length) {
                Match token = Token.Match(html, i);
                i += token.Length;
                Element current = open[open.Count - 1];
                if (token.Groups[1].Success) {
                    int at = open.FindLastIndex(e => e.tag == token.Groups[1].Value.ToLowerInvariant());
                    if (at > 0) {
                        open.RemoveRange(at, open.Count - at);
                    }
                } else if (token.Groups[2].Success) {
                    Element element = new Element(owner, token.Groups[2].Value);
                    foreach (Match attribute in Attribute.Matches(token.Groups[3].Value)) {
                        string value = attribute.Groups[2].Success ? attribute.Groups[2].Value : attribute.Groups[3].Success ? attribute.Groups[3].Value : attribute.Groups[4].Value;
                        element.SetAttribute(attribute.Groups[1].Value, WebUtility.HtmlDecode(value));
                    }
                    current.Append(element);
                    if (Element.RawTextTags.Contains(element.tag)) {
                        int end = html.IndexOf("</" + element.tag, i, StringComparison.OrdinalIgnoreCase);
                        end = end < 0 ? html.Length : end;
                        element.Append(html.Substring(i, end - i));
                        i = end;
                    } else if (token.Groups[4].Value == "" && !Element.VoidTags.Contains(element.tag)) {
                        open.Add(element);
                    }
                } else if (!token.Value.StartsWith("<") || token.Value == "<") {
                    current.Append(WebUtility.HtmlDecode(token.Value));
                }
            }
            List<object> nodes = new List<object>(top.children);
            top.Clear();
            return nodes;
        }
    }
}

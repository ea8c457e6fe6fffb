// Stand-in for MSHTML, the browser's document object model. A document is written as HTML
// (clear/writeln/close) and read and changed through elements found by id or tag name; execScript
// runs the page's own scripts and the given code with a JavaScript interpreter (Jint). The HTML is
// held by HtmlAgilityPack. Only the members the checklist library and its pages use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using HtmlAgilityPack;

namespace MSHTML
{
    public interface IHTMLDocument2
    {
        void clear();
        void write(params object[] psarray);
        void writeln(params object[] psarray);
        void close();
        IHTMLElement body { get; }
        IHTMLWindow2 parentWindow { get; }
        string title { get; set; }
    }

    public interface IHTMLDocument3
    {
        IHTMLElement getElementById(string v);
        IHTMLElementCollection getElementsByTagName(string v);
    }

    public interface IHTMLElement
    {
        string id { get; set; }
        string tagName { get; }
        string className { get; set; }
        string title { get; set; }
        string innerHTML { get; set; }
        string innerText { get; set; }
        IHTMLStyle style { get; }
    }

    public interface IHTMLInputElement
    {
        string value { get; set; }
    }

    public interface IHTMLStyle
    {
        string display { get; set; }
    }

    public interface IHTMLElementCollection : IEnumerable
    {
        int length { get; }
        object item(object name, object index);
    }

    public interface IHTMLWindow2
    {
        object execScript(string code, string language);
    }

    public interface HTMLDocument : IHTMLDocument2, IHTMLDocument3 { }

    /// <summary>An HTML document in memory.</summary>
    public class HTMLDocumentClass : HTMLDocument
    {
        private readonly StringBuilder pending = new StringBuilder();
        private HtmlDocument doc = new HtmlDocument();
        private readonly Window window;

        /// <summary>Raised whenever the document's content changes (for a view that shows it).</summary>
        public event EventHandler Changed;

        public HTMLDocumentClass() : this("<html><head></head><body></body></html>") { }

        public HTMLDocumentClass(string html)
        {
            window = new Window(this);
            doc.LoadHtml(html);
        }

        internal HtmlDocument Html => doc;

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        public void clear() => pending.Clear();
        public void write(params object[] psarray) { foreach (object o in psarray) pending.Append(o); }
        public void writeln(params object[] psarray) { write(psarray); pending.Append('\n'); }

        /// <summary>Ends the write stream: what was written becomes the document.</summary>
        public void close()
        {
            doc = new HtmlDocument();
            doc.LoadHtml(pending.ToString());
            pending.Clear();
            OnChanged();
        }

        public IHTMLElement body
        {
            get
            {
                // A document whose HTML has no body tag gives null here, where the browser's
                // parser always makes a body element.
                HtmlNode n = doc.DocumentNode.Descendants("body").FirstOrDefault();
                return n == null ? null : new HTMLElement(this, n);
            }
        }

        public IHTMLWindow2 parentWindow => window;

        public string title
        {
            get { HtmlNode t = doc.DocumentNode.Descendants("title").FirstOrDefault(); return t == null ? "" : WebUtility.HtmlDecode(t.InnerText); }
            set { HtmlNode t = doc.DocumentNode.Descendants("title").FirstOrDefault(); if (t != null) t.InnerHtml = WebUtility.HtmlEncode(value); }
        }

        public IHTMLElement getElementById(string v)
        {
            HtmlNode n = doc.DocumentNode.Descendants().FirstOrDefault(d => d.NodeType == HtmlNodeType.Element && d.GetAttributeValue("id", null) == v);
            return n == null ? null : new HTMLElement(this, n);
        }

        public IHTMLElementCollection getElementsByTagName(string v)
        {
            string name = v.ToLowerInvariant();
            // The matches are copied into a list once, so unlike the live collection MSHTML
            // returns, this one doesn't follow elements added or removed later.
            return new HTMLElementCollection(doc.DocumentNode.Descendants().Where(d => d.NodeType == HtmlNodeType.Element && (name == "*" || d.Name == name)).Select(d => (IHTMLElement)new HTMLElement(this, d)).ToList());
        }

        /// <summary>The whole document as HTML.</summary>
        public string documentHTML => doc.DocumentNode.OuterHtml;

        private class Window : IHTMLWindow2
        {
            private readonly HTMLDocumentClass owner;
            public Window(HTMLDocumentClass owner) { this.owner = owner; }

            /// <summary>Runs the page's script blocks, then the given code, against this document.</summary>
            public object execScript(string code, string language)
            {
                string lang = (language ?? "javascript").ToLowerInvariant();
                if (lang != "javascript" && lang != "jscript")
                    throw new NotSupportedException("Script language not supported: " + language);
                // Each call starts a new Jint engine and runs every script block of the page again
                // before the code, so globals left by an earlier call are gone; in a browser
                // window the page scripts run once at load and the global state stays.
                var engine = new Jint.Engine();
                engine.SetValue("document", owner);
                engine.SetValue("window", this);
                foreach (HtmlNode s in owner.doc.DocumentNode.Descendants("script").ToList())
                    engine.Execute(s.InnerText);
                engine.Execute(code);
                return null;
            }
        }
    }

    /// <summary>An element of an HTMLDocumentClass.</summary>
    public class HTMLElement : IHTMLElement, IHTMLInputElement
    {
        private readonly HTMLDocumentClass owner;
        private readonly HtmlNode node;

        internal HTMLElement(HTMLDocumentClass owner, HtmlNode node) { this.owner = owner; this.node = node; }

        internal string Attr(string name) => WebUtility.HtmlDecode(node.GetAttributeValue(name, ""));
        internal void SetAttr(string name, string value) { node.SetAttributeValue(name, WebUtility.HtmlEncode(value ?? "")); owner.OnChanged(); }

        public string id { get => Attr("id"); set => SetAttr("id", value); }
        public string tagName => node.Name.ToUpperInvariant();
        public string className { get => Attr("class"); set => SetAttr("class", value); }
        public string title { get => Attr("title"); set => SetAttr("title", value); }

        public string innerHTML
        {
            get => node.InnerHtml;
            set { node.InnerHtml = value ?? ""; owner.OnChanged(); }
        }

        public string innerText
        {
            get => WebUtility.HtmlDecode(node.InnerText);
            set { node.InnerHtml = WebUtility.HtmlEncode(value ?? ""); owner.OnChanged(); }
        }

        public string value
        {
            get => node.Name == "textarea" ? innerText : Attr("value");
            set { if (node.Name == "textarea") innerText = value; else SetAttr("value", value); }
        }

        public IHTMLStyle style => new HTMLStyle(this);

        private class HTMLStyle : IHTMLStyle
        {
            private readonly HTMLElement e;
            public HTMLStyle(HTMLElement e) { this.e = e; }

            private List<KeyValuePair<string, string>> Parse() =>
                e.Attr("style").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(p => p.Split(new[] { ':' }, 2))
                    .Where(p => p.Length == 2)
                    .Select(p => new KeyValuePair<string, string>(p[0].Trim().ToLowerInvariant(), p[1].Trim())).ToList();

            public string display
            {
                get => Parse().Where(p => p.Key == "display").Select(p => p.Value).LastOrDefault() ?? "";
                set
                {
                    var rules = Parse().Where(p => p.Key != "display").ToList();
                    if (!string.IsNullOrEmpty(value)) rules.Add(new KeyValuePair<string, string>("display", value));
                    e.SetAttr("style", string.Join(";", rules.Select(p => p.Key + ":" + p.Value)));
                }
            }
        }
    }

    public class HTMLElementCollection : IHTMLElementCollection
    {
        private readonly List<IHTMLElement> items;
        internal HTMLElementCollection(List<IHTMLElement> items) { this.items = items; }
        public int length => items.Count;
        /// <summary>item(index): the optional second argument left out, as scripts call it.</summary>
        public object item(object name) => item(name, null);

        public object item(object name, object index)
        {
            // A name is turned into a number here, so an element id or name throws a
            // FormatException, and when both arguments are given the name is ignored; MSHTML's
            // item gives the element with that id or name, or the index-th of those.
            int i = Convert.ToInt32(index ?? name);
            return i >= 0 && i < items.Count ? items[i] : null;
        }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
